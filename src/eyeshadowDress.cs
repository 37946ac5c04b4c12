using UnityEngine;
using System.Collections.Generic;//khai báo dùng thư viện list
using System.Xml;//using thư viện xml
using System.Xml.Serialization;// de serialize, de tuan tu hoa
using UnityEngine.UI;
/// <summary>
/// Shows the saved eyeshadow when the scene starts.
/// </summary>
public class eyeshadowDress : MonoBehaviour {
	
	//list all eyeshadows
	public Sprite eyeshadow1;
	public Sprite eyeshadow2;
	public Sprite eyeshadow3;
	public Sprite eyeshadow4;
	public Sprite eyeshadow5;
	public Sprite eyeshadow6;
	public Sprite eyeshadow7;
	public Sprite eyeshadow8;
	public Sprite eyeshadow9;
	public Sprite eyeshadow10;
	public Sprite eyeshadow11;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when nothing was saved, which gives eyeshadow11.
		int value=PlayerPrefs.GetInt("EyeShadow");
		// A value n from 1 to 9 shows eyeshadow(n+1), and 10 shows eyeshadow1. A value of 0, or
		// anything outside 0..10, shows eyeshadow11. For example, 3 shows eyeshadow4.
		if(value==0 ){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow11;
			
		}else if (value ==1){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow2;
		}else if(value ==2){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow3;
		}else if(value ==3){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow4;	
		}else if(value ==4){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow5;
		}else if(value ==5){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow6;
		}else if(value ==6){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow7;
		}else if(value ==7){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow8;
		}else if(value ==8){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow9;
		}else if(value ==9){			
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow10;
		}else if(value ==10){
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow1;
		}else{
			gameObject.GetComponent<SpriteRenderer>().sprite=eyeshadow11;
		}
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
