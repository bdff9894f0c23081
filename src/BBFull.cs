/*
 * Keeps this object turned toward a camera, falling back to the scene camera named "MainCamera"
 * when none is assigned. Start adds a fixed yaw of _Rot. Each frame then re-aims at the camera and
 * rolls the object around its facing axis by an angle that grows at _RotSpeed degrees per second.
 */
using UnityEngine;

public class BBFull : MonoBehaviour {
	public Camera _Camera;
	public float _Rot = 0.0f;
	public float _RotSpeed = 0.0f;
	
	private bool animPlayed;
	void Start () {
		if(null == _Camera)
		{
			Camera[] camera = FindObjectsOfType(typeof(Camera)) as Camera[];
		
			for(int i = 0; i < camera.Length; i++)
			{
				// With several cameras of that name, the last one found is used.
				if( camera[i].name.Equals("MainCamera") )
				{
					_Camera = camera[i];
				}
			}
		}		
		if( _Camera != null )
		{
  			Quaternion _Deltquat = Quaternion.Euler(0,_Rot,0);
       		transform.LookAt(_Camera.transform.position);
        	transform.rotation = transform.rotation * _Deltquat;
		}		
	}
	
	// Update is called once per frame
	void Update () {
		if(null != _Camera)
		{	      
       		float dt = Time.deltaTime;
			// _Rot keeps growing without wrapping, and Euler accepts any angle.
			_Rot = _Rot + dt * _RotSpeed;
			Quaternion _RotQuat = Quaternion.Euler(0, 0, _Rot);
       		transform.LookAt(_Camera.transform.position);
        	transform.rotation = transform.rotation * _RotQuat;
		}
	} 
}
