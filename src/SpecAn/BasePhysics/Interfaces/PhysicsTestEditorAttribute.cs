using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Names the editor that the physics test editor opens for the class it marks
	/// </summary>
	[AttributeUsage( AttributeTargets.Class )]
	public class PhysicsTestEditorAttribute : Attribute
	{
        public PhysicsTestEditorAttribute( string editorName )
        {
            m_EditorName = editorName;
        }

        public string EditorName
        {
            get { return m_EditorName; }
        }
        private string m_EditorName;
	}
}
