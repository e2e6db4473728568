/*
 * Once Start sets launch, moves SELF rightward at speed2 units per second, then destroys this
 * object after three seconds.
 */
using UnityEngine;
using System.Collections;

	public class ROCKETBULLET : MonoBehaviour {

		public GameObject SELF;
		
		public float speed2 = 0.1f;
	
		public bool launch=false;
		
		// Use this for initialization
		public IEnumerator Start () {
			launch=true;
			yield return new WaitForSeconds(3);
			destroySelf();
			yield break;
		}
		
		// Update is called once per frame
		void Update () 
		{
			if(launch)
			{
				var position = SELF.transform.position;
				
				// Scaling by deltaTime keeps the speed independent of frame rate. At 0.1 the
				// bullet covers 0.3 units in its three-second life.
				position.x = position.x + (speed2 * Time.deltaTime);
		
				SELF.transform.position = position;
			}
		
		}
public void destroySelf()
	{
		Destroy (this.gameObject);
	}
}
