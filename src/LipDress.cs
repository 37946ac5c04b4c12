/*
 * Chooses the lip sprite for this object's SpriteRenderer once, at scene start, from the integer
 * saved under "Lip" in PlayerPrefs. The lip1 to lip13 fields are set in the Inspector, and the
 * saved value maps to them shifted by one.
 */
using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;
public class LipDress : MonoBehaviour {
	
	//list all lips images
	public Sprite lip1;
	public Sprite lip2;
	public Sprite lip3;
	public Sprite lip4;
	public Sprite lip5;
	public Sprite lip6;
	public Sprite lip7;
	public Sprite lip8;
	public Sprite lip9;
	public Sprite lip10;
	public Sprite lip11;
	public Sprite lip12;
	public Sprite lip13;
	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 when the key was never saved, so a first run shows lip13.
		int value=PlayerPrefs.GetInt("Lip");
		// A value n from 1 to 11 shows lip(n+1), 12 shows lip1, and 0 or anything outside 0..12
		// shows lip13. For example, 4 shows lip5.
		if(value==0 ){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip13;
			
		}else if (value ==1){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip2;
		}else if(value ==2){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip3;
		}else if(value ==3){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip4;	
		}else if(value ==4){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip5;
		}else if(value ==5){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip6;
		}else if(value ==6){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip7;
		}else if(value ==7){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip8;
		}else if(value ==8){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip9;
		}else if(value ==9){			
			gameObject.GetComponent<SpriteRenderer>().sprite=lip10;
		}else if(value ==10){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip11;
		}else if(value ==11){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip12;
		}else if(value ==12){
			gameObject.GetComponent<SpriteRenderer>().sprite=lip1;
		}else{		
			gameObject.GetComponent<SpriteRenderer>().sprite=lip13;
		}
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
