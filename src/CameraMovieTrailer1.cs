/*
 * Moves and turns this camera along a fixed curved path after a 12-second wait. Start copies the
 * six marker transforms' local positions once. Each later Update eases a 0-to-1 progress value
 * over slowMotion*2 seconds and feeds it to two Bezier curves built by repeated Lerp, one over the
 * six points and one over six Euler-angle keyframes, then writes both results to this transform.
 */
using UnityEngine;

public class CameraMovieTrailer1 : MonoBehaviour {

	public Transform p0;
	public Transform p1;
	public Transform p2;
	public Transform p3;
	public Transform p4;
	public Transform p5;

	private Vector3 point0;
	private Vector3 point1;
	private Vector3 point2;
	private Vector3 point3;
	private Vector3 point4;
	private Vector3 point5;

	/// <summary>
	/// Seconds since the movement began. It keeps growing, but Mathf.Lerp clamps its input, so the
	/// camera comes to rest at the last point.
	/// </summary>
	public float timer;

	/// <summary>
	/// Rotation keyframes in Euler degrees, blended component by component. Values past 360, such
	/// as 385, make the yaw keep turning instead of wrapping back toward 0.
	/// </summary>
	private Vector3 rotatePoint0 = new Vector3(12.9f, 342.9f, 7);
	private Vector3 rotatePoint1 = new Vector3(12.9f, 342.9f, 7);
	private Vector3 rotatePoint2 = new Vector3(11.5f, 342.5f, 0.52f);
	private Vector3 rotatePoint3 = new Vector3(10.4f, 361.2f, -4.87f);
	private Vector3 rotatePoint4 = new Vector3(17.6f, 385f, 4.14f);
	private Vector3 rotatePoint5 = new Vector3(6f, 340.2f, 20.1f);

	private Vector3 softRotate;

	private float timerStart;

	/// <summary>
	/// The whole path takes slowMotion*2 seconds, so the default of 10 gives 20 seconds.
	/// </summary>
	public float slowMotion = 10;

	private int modeMove = 1;

	private Vector3 softMove = Vector3.zero;
	void Start () {
		point0 = new Vector3(p0.localPosition.x, p0.localPosition.y, p0.localPosition.z);
		point1 = new Vector3(p1.localPosition.x, p1.localPosition.y, p1.localPosition.z);
		point2 = new Vector3(p2.localPosition.x, p2.localPosition.y, p2.localPosition.z);
		point3 = new Vector3(p3.localPosition.x, p3.localPosition.y, p3.localPosition.z);
		point4 = new Vector3(p4.localPosition.x, p4.localPosition.y, p4.localPosition.z);
		point5 = new Vector3(p5.localPosition.x, p5.localPosition.y, p5.localPosition.z);

		transform.position = point0;
		transform.rotation = Quaternion.Euler(rotatePoint1);
	}
	
	// Update is called once per frame
	void Update () {
		timerStart += Time.deltaTime;
		// Nothing moves during the first 12 seconds, and timer only starts counting after that.
		if(timerStart > 12){
			timer += Time.deltaTime;
			float num = 0;

			// Sine ease-in-out. Lerp maps the clamped ratio onto -1..1, the sine of that times 90
			// degrees also lies in -1..1, and adding 1 then halving gives 0..1. With slowMotion 10
			// and timer 5: 0.25 becomes -0.5, sin(-45°) is -0.707, so progress is about 0.15.
			num = timer /(slowMotion * 2);

			num = Mathf.Lerp(-1, 1, num);

			float progress = Mathf.Sin(num * 90f * Mathf.Deg2Rad);
			progress++;
			progress /= 2;

			Vector3 a =Vector3.zero;
			Vector3 b =Vector3.zero;
			Vector3 c =Vector3.zero;
			Vector3 d =Vector3.zero;
			Vector3 o =Vector3.zero;


			Vector3 a2 =Vector3.zero;
			Vector3 ab=Vector3.zero;
			Vector3 abc =Vector3.zero;
			Vector3 abd =Vector3.zero;
			Vector3 abcd =Vector3.zero;
			Vector3 abcde =Vector3.zero;
			Vector3 abcdef =Vector3.zero;
			Vector3 ff=Vector3.zero;
			Vector3 ffd=Vector3.zero;


			Vector3 Ra =Vector3.zero;
			Vector3 Rb =Vector3.zero;
			Vector3 Rc =Vector3.zero;
			Vector3 Rd =Vector3.zero;
			Vector3 Rf =Vector3.zero;

			Vector3 Ra2 =Vector3.zero;
			Vector3 Ra3 =Vector3.zero;
			Vector3 Ra4 =Vector3.zero;
			Vector3 Ra5 =Vector3.zero;

			Vector3 T1 =Vector3.zero;
			Vector3 T2 =Vector3.zero;
			Vector3 T3 =Vector3.zero;

			Vector3 T11 =Vector3.zero;
			Vector3 T22 =Vector3.zero;


			// Five rounds of pairwise Lerp, all with the same progress, evaluate a Bezier curve
			// with point0 to point5 as control points. The path starts at point0 and ends at
			// point5, but it only passes near the middle points.
			a = Vector3.Lerp(point0, point1, progress);
			b = Vector3.Lerp(point1, point2, progress);
			c = Vector3.Lerp(point2, point3, progress);
			d = Vector3.Lerp(point3, point4, progress);
			o = Vector3.Lerp(point4, point5, progress);

			a2 = Vector3.Lerp(a, b, progress);
			ab = Vector3.Lerp(b, c, progress);
			abc = Vector3.Lerp(c, d, progress);
			abd = Vector3.Lerp(d, o, progress);

			abcd = Vector3.Lerp(a2, ab, progress);
			abcde = Vector3.Lerp(ab, abc, progress);
			abcdef = Vector3.Lerp(abc, abd, progress);

			ff = Vector3.Lerp(abcd, abcde, progress);
			ffd = Vector3.Lerp(abcde, abcdef, progress);

			softMove = Vector3.Lerp(ff, ffd, progress);

			// The same reduction is applied to the rotation keyframes, so turning stays in step
			// with movement.
			Ra = Vector3.Lerp(rotatePoint0, rotatePoint1, progress);
			Rb = Vector3.Lerp(rotatePoint1, rotatePoint2, progress);
			Rc = Vector3.Lerp(rotatePoint2, rotatePoint3, progress);
			Rd = Vector3.Lerp(rotatePoint3, rotatePoint4, progress);
			Rf = Vector3.Lerp(rotatePoint4, rotatePoint5, progress);

			Ra2 = Vector3.Lerp(Ra, Rb, progress);
			Ra3 = Vector3.Lerp(Rb, Rc, progress);
			Ra4 = Vector3.Lerp(Rc, Rd, progress);
			Ra5 = Vector3.Lerp(Rd, Rf, progress);

			T1 = Vector3.Lerp(Ra2, Ra3, progress);
			T2 = Vector3.Lerp(Ra3, Ra4, progress);
			T3 = Vector3.Lerp(Ra4, Ra5, progress);

			T11 = Vector3.Lerp(T1, T2, progress);
			T22 = Vector3.Lerp(T2, T3, progress);

			softRotate = Vector3.Lerp(T11, T22, progress);

			gameObject.transform.position = softMove;
			gameObject.transform.rotation = Quaternion.Euler(softRotate);
		}



	}
}
