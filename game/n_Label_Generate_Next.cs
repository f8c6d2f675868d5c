/*
 * Shows an NGUI name label, ename, over this object while the player is within th_distance and on
 * the same side of the camera as the object. Update spawns the lifebar prefab under the NGUI panel
 * when no object tagged Label_Next exists and writes ename into its UILabel. Each frame it then
 * projects a point above the object into the UI camera to place the label. When the player leaves
 * range or the object falls behind, the existing label is passed to n_Label_ItemShop.DeleteLabel.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_Next : MonoBehaviour
{
	public Camera mCam;

	public Camera mUICam;

	private Transform thisTransform;

	private Transform camTransform;

	public GameObject lifebar;

	public Vector3 offset;

	public GameObject panel;

	private GameObject tlife;

	public string ename;

	public float labelheight;

	public float th_distance;

	public n_Label_Generate_Next()
	{
		offset = Vector3.up;
		ename = "ミアの行商";
		labelheight = 0.6f;
	}

	public virtual void Start()
	{
		mCam = Camera.main;
		mUICam = (Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
	}

	public virtual void Update()
	{
		GameObject labelObject = GameObject.FindGameObjectWithTag("Label_Next");
		Vector3 playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
		float dist = Vector3.Distance(playerPosition, transform.position);
		if (!(dist >= th_distance))
		{
			Vector3 cameraPosition = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
			Vector3 playerPosition2 = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position;
			Vector3 toPlayer = playerPosition2 - cameraPosition;
			Vector3 toSelf = transform.position - cameraPosition;
			toPlayer.y = 0;
			toSelf.y = 0;
			// Dot product of the flattened camera-to-player and camera-to-self directions: a
			// positive value means both lie in roughly the same direction from the camera, and
			// only then is the label created.
			float dot = Vector3.Dot(toPlayer, toSelf);
			if (!(dot <= 0))
			{
				if (!GameObject.FindGameObjectWithTag("Label_Next"))
				{
					panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
					thisTransform = transform;
					tlife = (GameObject)Instantiate(lifebar);
					tlife.transform.parent = panel.transform;
					int scaleX = 1;
					Vector3 localScale = tlife.transform.localScale;
					localScale.x = scaleX;
					tlife.transform.localScale = localScale;
					int scaleY = 1;
					Vector3 localScale2 = tlife.transform.localScale;
					localScale2.y = scaleY;
					tlife.transform.localScale = localScale2;
					int scaleZ = 1;
					Vector3 localScale3 = tlife.transform.localScale;
					localScale3.z = scaleZ;
					tlife.transform.localScale = localScale3;
					// Looks up the new instance by tag, so the lifebar prefab is expected to carry
					// the Label_Next tag.
					UILabel nextLabel = (UILabel)GameObject.FindGameObjectWithTag("Label_Next").GetComponent("UILabel");
					nextLabel.text = ename;
				}
			}
			else if ((bool)labelObject)
			{
				((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
			}
			if ((bool)tlife)
			{
				// Projects a point labelheight (0.6) units above the object from main-camera
				// viewport space into the UI camera's world space, then flattens z onto the UI
				// plane.
				Vector3 labelPosition = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
				labelPosition = mUICam.ViewportToWorldPoint(labelPosition);
				labelPosition.z = 0;
				tlife.transform.position = labelPosition;
			}
		}
		else if ((bool)labelObject)
		{
			((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
		}
	}

	public virtual void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(transform.position, th_distance);
	}

	public virtual void Main()
	{
	}
}
