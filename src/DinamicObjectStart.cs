using UnityEngine;

public class DinamicObjectStart : MonoBehaviour {

	// Cursor position variables 
	
	/// <summary>
	/// The MP - переменная куда записывается позиция мыши при создании экземпляра префаба (ноты).
	/// </summary>
	Vector3 MP;
	
	float mouseCoordX;
	float mouseCoordY;
	float mouseCoordZ;
	
	
	// Timer variables
	
	float timer;
	
	UISprite parametres;
	
	public float lenghtNote;

	GameObject LineTop;
	GameObject LineBottom;

	float negativeAlphaCoeff = 0.01F;

	public bool singNotePet;

	public Color colorTemp;




	// Use this for initialization
	void Start () 
	{
		// Init cursor position variables
		
		mouseCoordX = Input.mousePosition.x;
		mouseCoordY = Input.mousePosition.y;
		mouseCoordZ = Input.mousePosition.z;
		
		MP = UICamera.mainCamera.ScreenToWorldPoint(new Vector3(mouseCoordX, mouseCoordY, mouseCoordZ));
		
		transform.position = MP;
		
		
		InitColor();

		parametres = GetComponent<UISprite>();

		parametres.color = this.colorTemp;



		singNotePet = true;

		timer = 0;

		
		this.lenghtNote = TimerLenght.timeToNextNote;
		TimerLenght.startTimer = true;
		TimerLenght.timeToNextNote = 0;



	}
	
	// Update is called once per frame
	void Update () 
	{





	}




	void InitColor()
	{
		
		colorTemp.b 											= 1f;
		colorTemp.r 											= 1f;
		colorTemp.g 											= 1f;
		colorTemp.a 											= 1f;
		
	}
}
