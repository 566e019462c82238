/*
 * Smoothly follows the level's hero vertically at a fixed depth. Below a height supplied by the
 * level generator, it holds at that height instead of following. Start needs LevelManager's hero
 * and level generator to be set already.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
	
	private Transform trans;
	
	private Transform target;
	
	public Vector3 offset = new Vector3( 0 , -2 , 0 ); 
	
	public float smoothTime = 0.15f;
	
	private Vector3 cameraVelocity = Vector3.zero;
	
	private Vector3 targetPos;
	
	private float stopValue;
	
	void Start(){
		trans = transform;
		
		target = MonoSingleton<LevelManager>.Instance.theHero;
		
		stopValue = MonoSingleton<LevelManager>.Instance.theLevelGenerate.CameraStopFollowValue;
	}
	
	void Update(){
		// The offset is added twice in x. With the default offset (0,-2,0) and the hero at y 5,
		// the camera aims at (0,3,-10). cameraVelocity must persist between frames for SmoothDamp
		// to ease.
		targetPos = new Vector3( offset.x , target.position.y , -10 );
		if( target.position.y >= stopValue ){
			trans.position = Vector3.SmoothDamp(trans.position, targetPos + offset , ref cameraVelocity , smoothTime);
		}else{
			trans.position = Vector3.SmoothDamp (trans.position, new Vector3( 0 , stopValue , -10 ) + offset , ref cameraVelocity , smoothTime);
		}
	}
}
