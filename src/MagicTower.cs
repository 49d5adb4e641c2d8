/*
 * Fades a circle and star sprite in and out on a repeating cycle: after a random first delay, and
 * then every maxTimerValue seconds, it starts the particle glow and drives both sprites' alpha
 * through lifeEffect over a fixed 15-second run.
 */
using UnityEngine;

public class MagicTower : MonoBehaviour {
	
	public float timerStartEffect;
	public float maxTimerValue;
	private bool showEffect;
	public ParticleEmitter glowMagic;
	public SpriteRenderer circle;
	public SpriteRenderer star;

	public AnimationCurve lifeEffect;

	private float timer;
	
	void Start(){
		timerStartEffect = Random.Range (0f, maxTimerValue);
		circle.color = new Color (1f, 1f, 1f, 0f);
		star.color = new Color (1f, 1f, 1f, 0f);
	}
	void Update () {
		if (timerStartEffect > 0f) {
			timerStartEffect -= Time.deltaTime;
			// Resetting the countdown here starts the next cycle's wait at once, so the wait runs
			// while the effect is playing.
			if (timerStartEffect <= 0f){			
				showEffect = true;
				timer = 0f;
				glowMagic.emit = true;
				timerStartEffect = maxTimerValue;
			}
		}


		if (showEffect) {
			timer += Time.deltaTime;
			if (timer >= 15f) {
				timer = 15f;
				showEffect = false;
				glowMagic.emit = false;
			}
			// timer / 15 maps the run onto curve time 0..1; for example at 7.5 s the curve is
			// sampled at 0.5, and the clamp to 15 makes the last frame sample exactly 1.
			circle.color = new Color (1f, 1f, 1f, lifeEffect.Evaluate (timer / 15f));
			star.color = new Color (1f, 1f, 1f, lifeEffect.Evaluate (timer / 15f));
		}
	
	}
}
