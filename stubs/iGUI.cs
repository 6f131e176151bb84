// Stand-in for the iGUI asset (namespace iGUI), which can't be had here: the element types that the
// menu scripts hold, each a component on a GameObject named as the element. A button's click and a
// drop-down's change of item reach the scene's script method named after the element
// (button1_Click, dropDownList1_ValueChange), with the element, as the asset's code-behind does.
using UnityEngine;

namespace iGUI
{
	public class iGUIElement : MonoBehaviour
	{
		protected void Raise(string handlerSuffix)
		{
			foreach (var sceneObject in PlayerLoop.objects)
				foreach (var script in sceneObject.scripts)
					PlayerLoop.Call(script, gameObject.name + handlerSuffix, this);
		}
	}

	public class iGUIRoot : iGUIElement { }

	public class iGUIPanel : iGUIElement { }

	public class iGUILabel : iGUIElement { }

	public class iGUIButton : iGUIElement
	{
		public void Click() => Raise("_Click");
	}

	public class iGUIDropDownList : iGUIElement
	{
		public int selectedIndex;

		public void Select(int index)
		{
			selectedIndex = index;
			Raise("_ValueChange");
		}
	}
}
