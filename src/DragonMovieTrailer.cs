/*
 * Plays a timed scripted sequence: after 13.8 seconds the fireball moves between its two points,
 * and after 14.5 seconds the dragon shadow moves between its two points.
 */
using UnityEngine;

public class DragonMovieTrailer : MonoBehaviour {

	public Transform dragonShadow;//дракон общий
	public Transform pointDragon1;//точки передвижения
	public Transform pointDragon2;//точки передвижения
	public Transform fireBall;//дракон летящая какашка
	public Transform pointfireBall1;//точки передвижения
	public Transform pointfireBall2;//точки передвижения
	public ParticleEmitter fireSplash;//огненный взрыв
	float timeStartDragon;//таймер
	float timeStartFireBall;//таймер
	bool fireSplashGate=true;//разрешение к частицам огня
	public GameObject fire;//огонь на тексте мэа

	void Start () {
		fireBall.position = new Vector3 (pointfireBall1.position.x, pointfireBall1.position.y, pointfireBall1.position.z);
	}

	void Update () {
		timeStartDragon += Time.deltaTime;
		timeStartFireBall += Time.deltaTime;
		if(timeStartDragon>14.5f){
			// Vector3.Lerp clamps procent to 1, so at 0.25 per second the shadow reaches
			// pointDragon2 at 18.5 seconds and then stays there.
			float procent = (timeStartDragon - 14.5f) * 0.25f;
			dragonShadow.transform.position = Vector3.Lerp
				(new Vector3(pointDragon1.position.x,pointDragon1.position.y,pointDragon1.position.z),
				new Vector3(pointDragon2.position.x,pointDragon2.position.y,pointDragon2.position.z),procent);
		}
		
		if(timeStartFireBall>13.8f){
			float procent = (timeStartFireBall - 13.8f) * 0.5f;
			fireBall.transform.position = Vector3.Lerp
				(new Vector3(pointfireBall1.position.x,pointfireBall1.position.y,pointfireBall1.position.z),
				new Vector3(pointfireBall2.position.x,pointfireBall2.position.y,pointfireBall2.position.z),procent);
			// The gate fires the 35-particle burst and shows the fire object once, when the
			// fireball passes 95% of its path, about 15.7 seconds in.
			if(fireSplashGate && procent>0.95f){
				fireSplashGate=false;
				fireSplash.gameObject.SetActive(true);
				fireSplash.Emit(35);//дым
				fire.gameObject.SetActive(true);
			}
		}
	}
}
