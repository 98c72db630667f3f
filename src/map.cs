using UnityEngine;

/// <summary>
/// Map.
/// </summary>
public class map : MonoBehaviour
{
		/// <summary>
		/// The tlacitka.
		/// </summary>
		public GameObject[] tlacitka;

		/// <summary>
		/// The labely.
		/// </summary>
		public GameObject[] labely;

		/// <summary>
		/// The button labels.
		/// </summary>
		public GameObject[] buttonLabels;

		/// <summary>
		/// The backg.
		/// </summary>
		public UISprite[] backg;

		/// <summary>
		/// The canClick.
		/// </summary>
		public bool canClick = true;

		/// <summary>
		/// The mapa.
		/// </summary>
		private int mapa;

		/// <summary>
		/// The money.
		/// </summary>
		private int money;

		/// <summary>
		/// The klip.
		/// </summary>
		public AudioClip[] klip;

		/// <summary>
		/// The kamera.
		/// </summary>
		public GameObject kamera;

		/// <summary>
		/// The loading.
		/// </summary>
		public GameObject loading;

		/// <summary>
		/// The reklamy.
		/// </summary>
		public GameObject[] reklamy;

		/// <summary>
		/// Start this instance.
		/// </summary>
		private void Start ()
		{
				// The "map" key counts unlocked levels beyond the first; 0 or a missing key leaves
				// only level 1 open.
				money = PlayerPrefs.GetInt ("money");
				mapa = PlayerPrefs.GetInt ("map");
				labely [0].GetComponent<UILabel> ().text = "Money: " + PlayerPrefs.GetInt ("money").ToString () + "$";
				Screen.sleepTimeout = SleepTimeout.NeverSleep;

				// Each unlocked level i + 1 gets an orange background, so map 2 colours backg[0]
				// and backg[1]; backg needs at least map entries.
				if (mapa > 0) {
						for (int i = 0; i < mapa; i++) {
								backg [i].spriteName = "orange";
						}
				}
		}

		/// <summary>
		/// Shows the ad.
		/// </summary>
		public void showAd ()
		{
				// The "ad" key cycles 0, 1, 2, 0 across loads and starts at 0 when unset. Each
				// value picks the matching index in reklamy, so their order must stay aligned.
				int rek = PlayerPrefs.GetInt ("ad");
				if (rek == 0) {
						reklamy [rek].GetComponent<ChartBoostC> ().ShowCharboostAd ();
				} else if (rek == 1) {
						reklamy [rek].GetComponent<UnityAdsPlay> ().ShowUnityAd ();
				} else if (rek == 2) {
						reklamy [rek].GetComponent<Applovin_example> ().showAddFullScreen ();
				}

				rek = rek + 1;
				if (rek > 2) {
						rek = 0;
				}
				PlayerPrefs.SetInt ("ad", rek);
		}
		/// <summary>
		/// Loads scene.
		/// </summary>
		public void leaderBoards ()
		{
				Application.LoadLevel ("CustomLeaderborUIExample");
		}

		// Update is called once per frame
		/// <summary>
		/// Update this instance.
		/// </summary>
		private void Update ()
		{
	
		}
		/// <summary>
		/// Loads the first level
		/// </summary>
		public void mapa1 ()
		{
				// Level 1 is always open, so it has no unlock check.
				if (canClick) {		
						loading.SetActive (true);
						showAd ();
						// Invoke looks methods up by name, so renaming mapa11 to mapa55, shop2 or
						// back2 silently stops the scene load.
						Invoke ("mapa11", 1f);

				}
		}
		/// <summary>
		/// Loads the second level
		/// </summary>
		public void mapa2 ()
		{
				if (canClick) {
						if (mapa >= 1) {
								showAd ();
								loading.SetActive (true);
								kamera.audio.PlayOneShot (klip [0]);
								Invoke ("mapa22", 1f);
						} else {
								// Levels must be bought in order: this price applies only when
								// exactly the previous level is owned. Level n costs 5000 × (n −
								// 1), so 12000 money at map 1 buys level 3 and leaves 2000.
								if (money >= 5000 && mapa == 0) {
										mapa = 1;
										money -= 5000;
										// Money and the unlock count are saved before the delayed
										// load, so the purchase persists once the scene changes.
										PlayerPrefs.SetInt ("money", money);
										kamera.audio.PlayOneShot (klip [1]);
										PlayerPrefs.SetInt ("map", 1);
										loading.SetActive (true);
										showAd ();
										Invoke ("mapa22", 2f);
								} else {
										// A repeated tap cancels the pending hide so an earlier
										// timer cannot clear the new hint before its full 3
										// seconds.
										CancelInvoke ("hideTooltip");
										labely [1].GetComponent<UILabel> ().text = "5 000$ to unlock";
										kamera.audio.PlayOneShot (klip [2]);
										Invoke ("hideTooltip", 3f);
								}
						}
				}
		}
		/// <summary>
		/// Loads the 3rd level
		/// </summary>
		public void mapa3 ()
		{
				if (canClick) {
						if (mapa >= 2) {
								showAd ();
								loading.SetActive (true);
								kamera.audio.PlayOneShot (klip [0]);
								Invoke ("mapa33", 1f);
						} else {
								if (money >= 10000 && mapa == 1) {
										mapa = 2;
										money -= 10000;
										PlayerPrefs.SetInt ("money", money);
										kamera.audio.PlayOneShot (klip [1]);
										PlayerPrefs.SetInt ("map", 2);
										loading.SetActive (true);
										showAd ();
										Invoke ("mapa33", 2f);

								} else {
										CancelInvoke ("hideTooltip");
										labely [1].GetComponent<UILabel> ().text = "10 000 $ to unlock";
										kamera.audio.PlayOneShot (klip [2]);
										Invoke ("hideTooltip", 3f);
								}
						}
				}
		}
		/// <summary>
		/// Loads the level 4th
		/// </summary>
		public void mapa4 ()
		{
				if (canClick) {
						if (mapa >= 3) {
								showAd ();
								loading.SetActive (true);
								kamera.audio.PlayOneShot (klip [0]);
								Invoke ("mapa44", 1f);
						} else {
								if (money >= 15000 && mapa == 2) {
										mapa = 3;
										money -= 15000;
										PlayerPrefs.SetInt ("money", money);
										kamera.audio.PlayOneShot (klip [1]);
										PlayerPrefs.SetInt ("map", 3);
										loading.SetActive (true);
										showAd ();
										Invoke ("mapa44", 2f);
								} else {
										CancelInvoke ("hideTooltip");
										labely [1].GetComponent<UILabel> ().text = "15 000 $ to unlock";
										kamera.audio.PlayOneShot (klip [2]);
										Invoke ("hideTooltip", 3f);
								}
						}
				}
		}
		/// <summary>
		/// Loads the 5th level
		/// </summary>
		public void mapa5 ()
		{
				if (canClick) {
						if (mapa >= 4) {
								showAd ();
								loading.SetActive (true);
								kamera.audio.PlayOneShot (klip [0]);
								Invoke ("mapa55", 1f);
						} else {
								if (money >= 20000 && mapa == 3) {
										mapa = 4;
										money -= 20000;
										PlayerPrefs.SetInt ("money", money);
										kamera.audio.PlayOneShot (klip [1]);
										PlayerPrefs.SetInt ("map", 4);
										loading.SetActive (true);
										showAd ();
										Invoke ("mapa55", 2f);
								} else {
										CancelInvoke ("hideTooltip");
										labely [1].GetComponent<UILabel> ().text = "20 000 $ to unlock";
										kamera.audio.PlayOneShot (klip [2]);
										Invoke ("hideTooltip", 3f);
								}
						}
				}
		}
		/// <summary>
		/// Hides the tooltip
		/// </summary>
		private void hideTooltip ()
		{
				labely [1].GetComponent<UILabel> ().text = string.Empty;

		}
		/// <summary>
		/// Mapa1.
		/// </summary>
		private void mapa11 ()
		{
				Application.LoadLevel ("11");
		}
		/// <summary>
		/// Mapa2.
		/// </summary>
		private void mapa22 ()
		{
				Application.LoadLevel ("22");
		}
		/// <summary>
		/// Mapa3.
		/// </summary>
		private void mapa33 ()
		{
				Application.LoadLevel ("33");
		}
		/// <summary>
		/// Mapa4.
		/// </summary>
		private void mapa44 ()
		{
				Application.LoadLevel ("44");
		}
		/// <summary>
		/// Mapa5.
		/// </summary>
		private void mapa55 ()
		{
				Application.LoadLevel ("55");
		}
		/// <summary>
		/// Scene to shop.
		/// </summary>
		public void shop ()
		{
				Invoke ("shop2", 1f);
		}
		/// <summary>
		/// Shops.
		/// </summary>
		private void shop2 ()
		{
				Application.LoadLevel ("shop");
		}
		/// <summary>
		/// Back to the main menu.
		/// </summary>
		public void back ()
		{
				Invoke ("back2", 1f);
		}
		/// <summary>
		/// Back2.
		/// </summary>
		private void back2 ()
		{
				Application.LoadLevel ("mainMenu");
		}
}
