/*
 * Drives a paged level-select grid and a car shop, persisting progress in PlayerPrefs.
 * "Total_unlock_levels" holds how many levels are open, "total_coin" holds the balance, and
 * "is_car_buyed" plus a car index marks each owned car. Start builds the first view from the
 * static page and car indices. The page buttons and the car buttons then rewrite the same level
 * labels, lock objects, sprites and stat sliders in place. Btn_buy spends coins and records
 * ownership, so later views of that car show the owned state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LevelSelection : MonoBehaviour {
	
	/// <summary>
	/// Paired by index with lock_, so lock_ needs at least as many entries as this array.
	/// </summary>
	public Text[] Text_levelno;
	public GameObject[] lock_;
	public Slider level_slider;

	public GameObject[] Cars;
	public Image car_name_img;
	public Sprite[] car_name_sprite;
	public Image car_price_img;
	public Sprite[] car_price_sprite;
	/// <summary>
	/// Static, so the current page is shared by every instance and survives scene reloads; Start
	/// rebuilds the grid from it.
	/// </summary>
	static int portion_no=0;
	
	[Space(20)]
	[Header("GUI Animation")]
	public Canvas m_Canvas;
	
	int total_level_unlock;

	public Sprite[] img_target_object;
	public GameObject[] Level_target;
	
	/// <summary>
	/// Static, so the selected car survives scene reloads. It indexes Cars, car_name_sprite,
	/// car_price_sprite, power, speed, defence and car_price, so each of these needs at least
	/// Cars.Length entries.
	/// </summary>
	public static int carmodel=0;
	bool is_car_buyed;
	[Space(20)]
	[Header("Shop")]
	public int[]  car_price;
	public Image btn_play_car;
	public Sprite[] btn_play_car_img;
	public Image btn_buy_car;
	public Sprite[] btn_buy_car_img;
	public int[] power;
	public int[] speed;
	public int[] defence;
	public Slider sliderPower;
	public Slider sliderspeed;
	public Slider sliderdefence;
	public GameObject locks;// shown while the car is not bought
	
	public Text Total_coins;
	public Slider[] LoadingSlder;
	public Toggle toggle_sound;

	public Sprite music;
	public Image img;
	
	void Start() {
		this.StartCoroutine(this.Playbtn());
		// On first run this seeds one unlocked level, so level 1 is always playable.
		if (!PlayerPrefs.HasKey("Total_unlock_levels"))
    	PlayerPrefs.SetInt("Total_unlock_levels",1);

		total_level_unlock = PlayerPrefs.GetInt("Total_unlock_levels");

		int i=0;



		for( i = 0;i<Text_levelno.Length;i++)
		{

			Text_levelno[i].text= "" + (i+1+(portion_no*Text_levelno.Length)) ;

			// Slot i on page p is level p*N+i+1, where N is the slot count, and it is locked once
			// its zero-based index reaches the unlock count. With N=10, p=2 and i=3, the label
			// reads 24 and is locked whenever total_level_unlock is 23 or less.
			if ((portion_no * Text_levelno.Length)+i >= total_level_unlock)
			{
				lock_[i].SetActive(true);
				Text_levelno[i].gameObject.SetActive(false);
			}
			else
			{
				lock_[i].SetActive(false);
				Text_levelno[i].gameObject.SetActive(true);

			}
		}
		//car select
		PlayerPrefs.SetInt("is_car_buyed"+0,1);

		// Car 0 is forced to owned just above, so it always takes the else branch. Other cars rely
		// on the stored flag, which reads as 0 when absent.
		if (PlayerPrefs.GetInt("is_car_buyed"+carmodel)==0 )//car not bought
		{
			is_car_buyed = false;
			btn_play_car.sprite = btn_play_car_img[1];
			btn_buy_car.sprite = btn_buy_car_img[0];
			car_price_img.sprite = car_price_sprite[carmodel];
			locks.SetActive(true);
		}
		else
		{
			is_car_buyed = true;
			btn_play_car.sprite = btn_play_car_img[0];
			btn_buy_car.sprite = btn_buy_car_img[1];
			// Owned cars other than car 0 show price sprite 6, so car_price_sprite needs at least
			// seven entries. Car 0 keeps its own entry 0.
			car_price_img.sprite = car_price_sprite[carmodel>0 ? 6 : 0];
			locks.SetActive(false);
		}
		car_name_img.sprite = car_name_sprite[carmodel];
		Total_coins.text =""+PlayerPrefs.GetInt("total_coin");
		//sliders
		sliderPower.value = power[carmodel];
		sliderspeed.value = speed[carmodel];
		sliderdefence.value = defence[carmodel];
	}
	
	void Update() {
	}
	 IEnumerator Playbtn() {
     yield return new WaitForSeconds(0.5f);
	}
	//transitions
	public void btn_leveltomainmenu()
	{
	}

	public void btn_shoptomainmenu()
	{		
	}
	
	void Awake () {
	}
	
	
	//level selection
	public void Btn_Next_level()
	{
		// The page is clamped to 0..10, giving eleven pages. The slider maps them onto 0..1, so
		// page 3 sets it to 0.3.
		if (portion_no < 10)
			portion_no++;
		level_slider.value = portion_no * 0.1f;
		for (int i=0;i<Text_levelno.Length;i++)
		{
			Text_levelno[i].text= "" + (i+1 +(portion_no*Text_levelno.Length));

			if ((portion_no * Text_levelno.Length)+i >= total_level_unlock)
			{   
				lock_[i].SetActive(true);
			}
			else
			{
				lock_[i].SetActive(false);
			}
		}
	}
	public void Btn_Back_level()
	{
		if (portion_no > 0)
			portion_no--;
		level_slider.value = portion_no * 0.1f;
		for (int i=0;i<Text_levelno.Length;i++)
		{
			Text_levelno[i].text= "" + (i+1 +(portion_no*Text_levelno.Length));
			
			if ((portion_no * Text_levelno.Length)+i >= total_level_unlock)
			{
				lock_[i].SetActive(true);
			}
			else
			{
				lock_[i].SetActive(false);
			}
		}
	}
	
	public void Btn_m_play()
	{
	}
	public void Level_nmbr(int levelnmbr)
	{
	}

	//Shop
	IEnumerator lackofmoneys()
	{

		yield return new WaitForSeconds(1);
		
	}
	
	public void Btn_car_next()
	{
		// The selection wraps around. With four cars, index 3 moves to 0 here, and Btn_car_back
		// moves 0 to 3.
		if (carmodel < Cars.Length-1)
			carmodel++;
		else
			carmodel =0;
		
		car_name_img.sprite = car_name_sprite[carmodel];
		sliderPower.value = power[carmodel];
		sliderspeed.value = speed[carmodel];
		sliderdefence.value = defence[carmodel];
		
		if (PlayerPrefs.GetInt("is_car_buyed"+carmodel)==0 )//car not bought
		{
			is_car_buyed = false;
			btn_play_car.sprite = btn_play_car_img[1];
			btn_buy_car.sprite = btn_buy_car_img[0];
			car_price_img.sprite = car_price_sprite[carmodel];
			locks.SetActive(true);
			
		}
		else
		{
			is_car_buyed = true;
			btn_play_car.sprite = btn_play_car_img[0];
			btn_buy_car.sprite = btn_buy_car_img[1];
			car_price_img.sprite = car_price_sprite[6];
			locks.SetActive(false);
		}

	}
	public void Btn_car_back()
	{

		if (carmodel > 0)
			carmodel--;
		else
			carmodel =Cars.Length-1;
		
		car_name_img.sprite = car_name_sprite[carmodel];
		car_price_img.sprite = car_price_sprite[carmodel];


		sliderPower.value = power[carmodel];
		sliderspeed.value = speed[carmodel];
		sliderdefence.value = defence[carmodel];
		
		if (PlayerPrefs.GetInt("is_car_buyed"+carmodel)==0 )//car not bought
		{
			is_car_buyed = false;
			btn_play_car.sprite = btn_play_car_img[1];
			btn_buy_car.sprite = btn_buy_car_img[0];
			car_price_img.sprite = car_price_sprite[carmodel];
			locks.SetActive(true);
			
		}
		else
		{
			is_car_buyed = true;
			btn_play_car.sprite = btn_play_car_img[0];
			btn_buy_car.sprite = btn_buy_car_img[1];

			if(carmodel>0)
			{
				car_price_img.sprite = car_price_sprite[6];
			}
			else
			{
				car_price_img.sprite = car_price_sprite[0];
			}
			locks.SetActive(false);
		}

	}
	public void Btn_buy()
	{
		Total_coins.text =""+PlayerPrefs.GetInt("total_coin");
		// Owned cars are ignored. Only the coin label is refreshed.
		if (is_car_buyed==false)
		{
			// A balance equal to the price is enough.
			if(PlayerPrefs.GetInt("total_coin")>=car_price[carmodel])
			{
				// For example, a balance of 500 and a price of 300 leave 200, which is saved at
				// once.
				int left_coins = PlayerPrefs.GetInt("total_coin") - car_price[carmodel];
				PlayerPrefs.SetInt("total_coin",left_coins);
				Total_coins.text =""+PlayerPrefs.GetInt("total_coin");
				//change textures
				is_car_buyed = true;
				car_price_img.sprite = car_price_sprite[6];
				btn_play_car.sprite = btn_play_car_img[0];
				btn_buy_car.sprite = btn_buy_car_img[1];
				//not locked
				locks.SetActive(false);
				
				// The flag is saved under the same key that Start and the car buttons read, so the
				// car stays owned.
				PlayerPrefs.SetInt("is_car_buyed"+carmodel,1);
			}
			else
			{
				// The coroutine only waits one second.
				this.StartCoroutine(this.lackofmoneys());  
			}
		}
	}

	//settings btn
	public void soundonoff()
	{
		if (toggle_sound.isOn == true)
		{
			// AudioListener.volume is global, so this mutes or restores every sound in the game.
			// It is not saved.
			AudioListener.volume = 1;
		}
		else
		{
			AudioListener.volume =0;
		}
	}

}
