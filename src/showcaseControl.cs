/*
 * Shows one ship model at a time from meshrenders and spins the object about its Y axis. Space or
 * the on-screen button advances count and wraps it to 0 past the last renderer, and then only that
 * renderer is left visible. Arrow keys adjust the spin speed each frame, and a second button swaps
 * in the texture at the same index in secondTextures.
 */
using UnityEngine;
[System.Serializable]
public class showcaseControl : MonoBehaviour {
    public UnityEngine.MeshRenderer[] meshrenders;
    public int count;
    public float rotationSpeed;
    public Texture[] secondTextures;
    public string textureString = "Apply Second Texture ";
    /// <summary>
    /// Sign of the resting spin speed; Up flips it together with rotationSpeed.
    /// </summary>
    float turnDirection = 1;


    void  Start (){
	}
	
	void  Update (){
		
		if (Input.GetKeyDown(KeyCode.Space)){
			count++;
			// With three renderers, count 2 becomes 3, which exceeds Length - 1 = 2, so it wraps
			// to 0.
			if (count < 0 || count > meshrenders.Length-1) 
				count = 0;	
			hideAllThenEnableOne ();
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow)){
			rotationSpeed *= -1;
			turnDirection *= -1;
		}

		// The rotation uses this frame's speed before the arrow-key step below changes it.
		transform.Rotate(0, rotationSpeed*Time.deltaTime, 0);




        if (Input.GetKey(KeyCode.LeftArrow)){
			rotationSpeed--;
		}
		else if (Input.GetKey(KeyCode.RightArrow)){
			rotationSpeed++;
            
		}
        else
        {
            // Holding Left or Right shifts the speed by one per frame; with neither held it goes
            // back to 4 in the direction that Up last set.
            rotationSpeed = 4 * turnDirection;
        }

		
	}
	void  OnGUI (){
		if (GUI.Button(new Rect(Screen.width/2-90, Screen.height-220, 180, 80), "Next Ship Model :  "+(count+1))){
			count++;
			if (count < 0 ||count > meshrenders.Length-1) 
				count = 0;
			hideAllThenEnableOne ();
		}
	

		if (GUI.Button(new Rect(Screen.width/2-90, Screen.height-8820, 180, 80), textureString)){

			
			meshrenders[count].material.mainTexture = secondTextures[count];
		}

	}
	public void  hideAllThenEnableOne (){
		for(var a=0;a<=meshrenders.Length-1;a++)
			meshrenders[a].enabled = false;
		meshrenders[count].enabled = true;
	}
}
