/*
 * Puts the camera at p0's position with a fixed rotation, holds it there for ten seconds, then
 * eases it toward p1 and a second fixed rotation along a sine curve stretched by slowMotion.
 */
using UnityEngine;

public class CameraMovieAB : MonoBehaviour 
{
	public Transform p0;
	public Transform p1;
	Vector3 point0;
	Vector3 point1;
	
	public float timer;
	public float slowMotion = 10;
	int modeMove = 1;

	Vector3 rotatePoint0 = new Vector3 (12.20f, 361.86f, 3.47f);
	Vector3 rotatePoint1 = new Vector3 (15.67f, 355.16f, 3.466f);
	Vector3 softMove = new Vector3(0, 0, 0);
	Vector3 softRotate;

	float timerStart;

	void Start () 
	{
		point0 = new Vector3 (p0.localPosition.x, p0.localPosition.y, p0.localPosition.z);
		point1 = new Vector3 (p1.localPosition.x, p1.localPosition.y, p1.localPosition.z);

		transform.position = point0;
		transform.rotation = Quaternion.Euler (rotatePoint0);
	}

	void Update () 
	{
		timerStart += Time.deltaTime;
		if (timerStart > 10) //Первые 10 сек не двигается!
		{
			//Таймер чтобы гулять камерой
			timer += Time.deltaTime;
			float s = 0;
			s = timer / (slowMotion * 2);

			// Maps timer 0 to 2×slowMotion onto -1 to 1, clamped by Lerp; with slowMotion 10,
			// timer 10 gives sin(0)=0 and smooth 0.5, halfway, and from timer 20 on smooth stays 1
			// with the camera at p1.
			s = Mathf.Lerp (-1, 1, s);
            float smooth = Mathf.Sin(s * 90 * Mathf.Deg2Rad); // в радианах
			smooth ++;
			smooth /= 2;

			softMove = Vector3.Lerp(point0, point1, smooth); //Движение камеры - обратно
			softRotate = Vector3.Lerp(rotatePoint0, rotatePoint1, smooth); //Поворот камеры - обратно

			gameObject.transform.position = softMove;
			gameObject.transform.rotation = Quaternion.Euler (softRotate);
		}
	}
}
