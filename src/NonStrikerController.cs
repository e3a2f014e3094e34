/*
 * Chooses the non-striker's idle animation from the delivery number. Numbers listed in the
 * switches fire the LHS trigger, and every other number fires the RHS trigger. pause and resume
 * freeze the animator and restore its cached speed.
 */
using UnityEngine;

public class NonStrikerController : MonoBehaviour {

	public Animator anim;
	public float animPauseSpeed;

	/// <summary>
	/// The trigger names are hashed once per instance, so SetTrigger avoids string lookups.
	/// </summary>
	int hash1_4101_4190_RHS = Animator.StringToHash ("1_(4101-4190)_RHS");
	int hash2_4201_4290_LHS = Animator.StringToHash ("2_(4201-4290)_LHS");

	int hashIncoming = Animator.StringToHash ("Incoming");
	int hashIdle = Animator.StringToHash ("Idle");

	public void pause() {
		// A nonzero speed is cached only when the animator is running, so a second pause call
		// doesn't overwrite the cache with 0.
		if (anim.speed != 0) {
			animPauseSpeed = anim.speed;//INTUITIVE CACHING SYSTEM!!!???
		}
		anim.speed = 0f;
	}

	public void resume() {
		// If pause was never called, this applies whatever animPauseSpeed holds: the inspector
		// value, or 0.
		anim.speed = animPauseSpeed;
	}

	public void startIdle(int deliveryNumber) {

		// Every switch here fires the same LHS trigger and returns, so their order doesn't change
		// the result. Stacked case labels, even with blank lines between them, share the one body.
		switch (deliveryNumber) {
		case 301:
		case 302:
		case 303:
		case 304:
		case 305:
		case 306:
		case 307:
		case 308:
		case 309:
		case 320:
		case 321:
		case 322:
		case 323:
		case 324:
		case 327:
		case 330:
			anim.SetTrigger (hash2_4201_4290_LHS);
			return;
		}

		switch (deliveryNumber) {
		case 51:
		case 52:
		case 53:
		case 54:
		case 55:
		case 56:
		case 57:
		case 58:
		case 59:
		case 60:
		case 61:
		case 62:
		case 63:
			
		case 151:
		case 152:
		case 153:
		case 154:
		case 155:
		case 156:
		case 157:
		case 158:
		case 159:
		case 160:
		case 161:
		case 162:
		case 163:
			
		case 251:
		case 252: 
		case 253:
		case 254:
		case 255:
		case 256:
		case 257:
		case 258:
		case 259:
		case 260:
		case 261:
		case 262:
		case 263:
			
		case 451:
		case 452:
		case 453:
		case 454:
		case 455:
		case 456:
		case 457:
		case 458:
		case 459:
		case 460:
		case 461:
		case 462: 
		case 463:
			anim.SetTrigger (hash2_4201_4290_LHS);
			return;
		}

		switch (deliveryNumber) {
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:	
		case 19:
		case 21:
		case 22:
		case 23:
		case 24:
		case 25:
		case 31:
		case 32:

		case 101:
		case 102:
		case 103:
		case 104:
		case 105:
		case 106:
		case 107:
		case 108:
		case 119:
		case 121:
		case 122:
		case 123:
		case 124:
		case 125:	

		case 131:
		case 132:

		case 213:
		case 215:
		case 216:
		case 217:
		case 218:
		case 219:	

		case 359:
		case 360:
		case 361:
		case 363:
		case 364:
		case 365:	
			anim.SetTrigger (hash2_4201_4290_LHS);
			return;
		}

		switch (deliveryNumber) {
		case 201:
		case 202:
		case 203:
		case 204:
		case 205:

		case 501:
		case 502:
		case 504:
		case 506:
		case 508:

		case 551:
		case 552:
		case 553:
		case 554:

		case 601:
		case 602:
		case 603:
		case 604:
			anim.SetTrigger (hash2_4201_4290_LHS);
			return;
		}

		switch (deliveryNumber) {
		case 519:
		case 522:
		case 524:
			anim.SetTrigger (hash2_4201_4290_LHS);
			return;
		}

		switch (deliveryNumber) {
		case 336:
		case 337:
		case 351:
		case 352:
		case 531:
		case 532:
			anim.SetTrigger (hash2_4201_4290_LHS);
			return;
		}

		// Example: delivery 52 returned earlier with LHS, while delivery 10 matches no case and
		// reaches this RHS trigger.
		anim.SetTrigger (hash1_4101_4190_RHS);
	}

	public void playIncomingCutscene() {
		anim.SetTrigger (hashIncoming);
	}

	public void playIdle() {
		anim.SetTrigger (hashIdle);
	}
}
