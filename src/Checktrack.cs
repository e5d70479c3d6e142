/*
 * Toggles a track switch between two states. A click, accepted only while AddForce.TrainStart is
 * false, swaps which arrow prefab is spawned at this object and which of the two track objects is
 * active. The static texchang flag holds the state, and me points to the last instance that ran
 * Start.
 */
using UnityEngine;
public class Checktrack : MonoBehaviour {
	
	/// <summary>
	/// Static, so every Checktrack shares it: one switch's state decides what a click on another
	/// does.
	/// </summary>
	public static bool texchang=false;
	
	public GameObject[] arrows;
	public GameObject[] tracks;
	
	Texture2D matirial;
	
	bool removeboxcolli;
	GameObject clone;
	public static Checktrack me;
	void Start () {
		me=this;
		texchang=false;
		removeboxcolli=false;
		// Any non-empty tracks array must hold at least two entries; index 0 starts shown and
		// index 1 hidden.
		if(tracks.Length!=0)
		{
			tracks[0].SetActive(true);
			tracks[1].SetActive(false);
		}
		if(arrows.Length!=0)
		{
			
			clone=	Instantiate(arrows[0],transform.position,transform.rotation)as GameObject;
			
			// The spawned arrow clone is what shows, so this object's own mesh is hidden.
			gameObject.GetComponent<MeshRenderer>().enabled=false;
		}
	}
	void OnMouseDown()
	{
		StartGame.SoundManger.GetComponent<sounds>().ArrowTrack();
		if(AddForce.TrainStart==false)
		{
		// Only an Arrow-tagged switch goes from state one to state two, but any clicked switch in
		// state two goes back to state one.
		if(!texchang)
		{
			if(gameObject.tag=="Arrow")
			{
				texchang=true;
				if(clone!=null){
					Destroy(clone);
				}
				
				if(arrows.Length!=0)
				{
					clone=	Instantiate(arrows[1],transform.position,transform.rotation)as GameObject;
				}
				
				if(tracks.Length!=0)
				{
					tracks[0].SetActive(false);
					tracks[1].SetActive(true);
				}	
			}
		}
		else if(texchang)
		{
			texchang=false;
			if(clone!=null){
				Destroy(clone);
			}
			
			if(arrows.Length!=0)
			{
				clone=	Instantiate(arrows[0],transform.position,transform.rotation)as GameObject;
			}
				
			if(tracks.Length!=0)
			{	
				tracks[0].SetActive(true);
				tracks[1].SetActive(false);
			}
		}
		}
	}
	void Update()
	{
		if(!removeboxcolli)
		{
			
			// Runs on the first Update only; the flag keeps later frames from setting it again.
			GetComponent<BoxCollider>().isTrigger=true;
			
			removeboxcolli=true;
			
		}
	}
	void OnTriggerEnter(Collider col)
	{
		print("collider..."+col.tag+".."+gameObject.tag);
		if(col.tag=="Player" )
		{
		
			// A Player entering a switch that is not tagged Arrow forces the second track on,
			// whatever texchang holds.
			if(gameObject.tag!="Arrow"){
				print("collider... inside");
				
				tracks[0].SetActive(false);
				tracks[1].SetActive(true);
			}
		}
	}
}
