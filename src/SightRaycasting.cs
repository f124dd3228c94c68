/*
 * Walks by gaze. Each frame a sphere of radius 0.5 is cast 10 units forward on hitTestLayer; time
 * counts up while it hits and resets to zero when it misses. Each completed second of gaze toggles
 * walking through hitTimes, and the object moves forward at 3 units per second while hitTimes is
 * 1. walkHit follows the object in x and z and is red while walking, green otherwise.
 */
using UnityEngine;
 
public class SightRaycasting : MonoBehaviour {
		private GameObject hitTestObj;
		private float hitTimes, time;
		private string tostring;
		private Vector3 fwd;
		private float InputZ;
		private RaycastHit hitRay;
		private float yPos;
		public LayerMask hitTestLayer;
		public TextMesh textTimer;
		public TextMesh textWalking;
		private bool walking;
		private bool isHitting = true;
		
		
		void Start () {
				// While walking, Movement pins y to this starting height.
				yPos = transform.position.y;
				
				hitTestObj = GameObject.Find("walkHit");
				hitTestObj.renderer.material.color = Color.green;  
				ScreenOptions(); 
		} 
		void ScreenOptions(){ 
				Screen.autorotateToPortrait = false; 
				Screen.autorotateToPortraitUpsideDown = false;
				Screen.autorotateToLandscapeRight = false;
				Screen.autorotateToLandscapeLeft = true; 
				Screen.sleepTimeout = SleepTimeout.NeverSleep; 
				
		} 
 
		void Update () {  
				textMeshed(); 
				Movement(); 
				tostring = time.ToString();  
				fwd = transform.TransformDirection(Vector3.forward); 
				
				if(Physics.SphereCast (transform.position,0.5f, fwd,out hitRay, 10f, hitTestLayer)){ 
						Raycasts(); 
				}else{ 
						// Looking away resets the timer but not hitTimes, so walking continues
						// until the next full toggle.
						time = 0.0f;
				} 
				
		} 
		
		void textMeshed(){ 
				textTimer.text = "" + time; 
				textWalking.text = "Walking = " + walking; 
		} 
		void Movement(){ 
				InputZ = Input.acceleration.z; 
				
				hitTestObj.transform.position = new Vector3(transform.position.x, hitTestObj.transform.position.y, transform.position.z);  
				// Builds the quaternion (0,0,0,1), which is the identity, so walkHit stays
				// unrotated.
				hitTestObj.transform.rotation = new Quaternion(Quaternion.identity.x, 0, Quaternion.identity.z, 1); 
				if(hitTimes == 1){ 
						transform.position = new Vector3(transform.position.x, yPos, transform.position.z); 
						transform.Translate(transform.forward * 3f * Time.deltaTime, Space.World); //move forward 
				}
		} 
		
		void Raycasts(){ 
				time += Time.deltaTime; 
				// Each toggle needs two frames past 1 s: the first only clears isHitting and
				// leaves time as it is, and the next increments hitTimes and resets time. From
				// rest, about 1 s of gaze sets hitTimes to 1 and starts walking; another second
				// brings it to 2, which stops walking and sets it back to 0.
				if(time >= 1){ 
						if(isHitting == false){ 
								hitTimes++; 
								hitTestObj.renderer.material.color = Color.red; 
								time = 0; 
								walking = true; 
								print ("There is something in front of the object!");
								isHitting = true;
						} else{ 
								isHitting = false;
						} 
						if(hitTimes == 2){ 
								hitTestObj.renderer.material.color = Color.green; 
								hitTimes = 0; 
								walking = false;
						} 
				} 
				Debug.DrawRay(transform.position,fwd * 10, Color.green); 
		} 
		
}
