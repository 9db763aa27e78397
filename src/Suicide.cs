/*
 * Checks each frame how far Target is. Within 30 units it sets Animator layer 1 weight to 0.3.
 * Within 3 units it calls GP_manager.Timeover at its own position and deactivates itself.
 */
using UnityEngine;

public class Suicide : MonoBehaviour {

	public Transform Target;
	private Animator anim;
	public ExplosiveObject exp_obj;
	bool is_suiciderNearbyShow = false;
	bool isDead = false;

	private string behavior = "default";
	private float playerDistance;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		is_suiciderNearbyShow = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isDead)
		{
			return;
		}
		playerDistance = Vector3.Distance(Target.position, transform.position);

		if (playerDistance < 30)
		{
			anim.SetLayerWeight(1, 0.3f);

			if (is_suiciderNearbyShow == false)
			{
				is_suiciderNearbyShow = true;
			}
		}
		if (playerDistance < 3)
		{
			Attack();
			gameObject.SetActive(false);
		}
	}
	public void Attack()
	{
		if (GameObject.Find("GP_Manager").GetComponent<GP_manager>())
		{
			GameObject.Find("GP_Manager").GetComponent<GP_manager>().Timeover(transform.position);
			// isDead is set only when GP_manager is found; otherwise Update keeps measuring
			// distance.
			isDead = true;
		}
	}
}
