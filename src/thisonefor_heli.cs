/*
 * Handles a panel where a dropdown choice and a button click load a scene, in the same way as
 * iGUICode_Menu. Awake keeps the component in a static field that getInstance returns. A click
 * reads dropDownList1's selected index, switches label2 on, and then loads the level one above
 * that index.
 */
using UnityEngine;

//////////////////////////////////////////////////////////////
// Code behaviour for iGUI prefab.
[System.Serializable]
public class thisonefor_heli : MonoBehaviour {
	[System.NonSerialized]
	private static thisonefor_heli instance;
	[HideInInspector]
	public iGUI.iGUILabel label3;
	[HideInInspector]
	public iGUI.iGUILabel label2;
	[HideInInspector]
	public iGUI.iGUIButton button1;
	[HideInInspector]
	public iGUI.iGUIDropDownList dropDownList1;
	[HideInInspector]
	public iGUI.iGUILabel label1;
	[HideInInspector]
	public iGUI.iGUIPanel panel1;
	[HideInInspector]
	public iGUI.iGUIRoot root1;
	
	void Awake(){
		instance = this;
	}
	/// <summary>
	/// Null until some instance's Awake has run; a later Awake replaces the stored reference.
	/// </summary>
	public static thisonefor_heli getInstance(){
		return instance;
	}
	public void dropDownList1_ValueChange(iGUI.iGUIDropDownList caller){
			
	}
	public void button1_Click(iGUI.iGUIButton caller){
		// Only indexes 0 to 9 load a level, giving levels 1 to 10; for example, index 4 loads
		// level 5. Any other index leaves the current scene as it is.
		if (dropDownList1.selectedIndex ==0){
			label2.enabled = true;
			Application.LoadLevel(1);
			
			
		}
		if (dropDownList1.selectedIndex ==1){
			label2.enabled = true;
			Application.LoadLevel(2);
		}
		if (dropDownList1.selectedIndex ==2){
			label2.enabled = true;
			Application.LoadLevel(3);
		}
		if (dropDownList1.selectedIndex ==3){
			label2.enabled = true;
			Application.LoadLevel(4);
		}
		if (dropDownList1.selectedIndex ==4){
			label2.enabled = true;
			Application.LoadLevel(5);
		}
		if (dropDownList1.selectedIndex ==5){
			label2.enabled = true;
			Application.LoadLevel(6);
		}
		
		if (dropDownList1.selectedIndex ==6){
			label2.enabled = true;
			Application.LoadLevel(7);
		}
		if (dropDownList1.selectedIndex ==7){
			label2.enabled = true;
			Application.LoadLevel(8);
		}
		if (dropDownList1.selectedIndex ==8){
			label2.enabled = true;
			Application.LoadLevel(9);
		}
		if (dropDownList1.selectedIndex ==9){
			label2.enabled = true;
			Application.LoadLevel(10);
		}
		
	}
}
