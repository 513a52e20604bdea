/*
 * Gates a car-selection screen on stored progress. Each frame, CanBuy reads the selected car index
 * and coin balance from PlayerPrefs and toggles an unlock panel, one of four price images, and the
 * unlock or play button. UnlockFunction marks the selected car as owned and deducts its price, so
 * the next CanBuy call shows the play button instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class unlock : MonoBehaviour
{

    /// <summary>
    /// While img is active, all checks are skipped. price_img needs at least four entries, where
    /// entry i is the price image for car i+1.
    /// </summary>
    public GameObject unlock_panal, unlock_btn, play_btn,img;
    public GameObject[] price_img;
  
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // Polling keeps the panel in step with PlayerPrefs, so changes to "car" or "coins" made
        // elsewhere show up without an explicit refresh.
        CanBuy();
    }
    public void CanBuy()
    {
        // The panel is hidden first so it stays off while img is active.
        unlock_panal.SetActive(false);
        if (img.activeSelf == false)
        {
            int car_coins = PlayerPrefs.GetInt("coins");
            // A car counts as unlocked when the value stored under "car" plus its index equals
            // that index. Missing keys read as 0, so car 0 counts as unlocked unless "car0" holds
            // another value, while car 3 stays locked until "car3" holds 3.
            string str = "car" + PlayerPrefs.GetInt("car");

            Debug.Log(str + "   " + PlayerPrefs.GetInt(str));
            if (PlayerPrefs.GetInt("car") != PlayerPrefs.GetInt(str))
            {
                unlock_panal.SetActive(true);
                // Prices rise by 1500 per index: car 1 costs 1500, car 2 costs 3000, car 3 costs
                // 4500 and car 4 costs 6000. The price image shows either way, and only the unlock
                // button depends on the balance.
                if (PlayerPrefs.GetInt("car") == 1)
                {
                    if (1500 <= car_coins)
                    {
                        price_img[0].SetActive(true);
                        price_img[1].SetActive(false);
                        price_img[2].SetActive(false);
                        price_img[3].SetActive(false);
                        unlock_btn.SetActive(true);
                        play_btn.SetActive(false);
                    }
                    else
                    {
                        price_img[0].SetActive(true);
                        price_img[1].SetActive(false);
                        price_img[2].SetActive(false);
                        price_img[3].SetActive(false);
                        unlock_btn.SetActive(false);
                        play_btn.SetActive(false);
                    }
                }
                // For example, with car 2 and 2000 coins, 3000 <= 2000 fails, so price_img[1]
                // shows without an unlock button.
                if (PlayerPrefs.GetInt("car") == 2)
                {
                    if (3000 <= car_coins)
                    {
                        price_img[0].SetActive(false);
                        price_img[1].SetActive(true);
                        price_img[2].SetActive(false);
                        price_img[3].SetActive(false);
                        unlock_btn.SetActive(true);
                        play_btn.SetActive(false);
                    }
                    else
                    {
                        price_img[0].SetActive(false);
                        price_img[1].SetActive(true);
                        price_img[2].SetActive(false);
                        price_img[3].SetActive(false);
                        unlock_btn.SetActive(false);
                        play_btn.SetActive(false);
                    }
                }
                if (PlayerPrefs.GetInt("car") == 3)
                {
                    if (4500 <= car_coins)
                    {
                        price_img[0].SetActive(false);
                        price_img[1].SetActive(false);
                        price_img[2].SetActive(true);
                        price_img[3].SetActive(false);
                        unlock_btn.SetActive(true);
                        play_btn.SetActive(false);
                    }
                    else
                    {
                        price_img[0].SetActive(false);
                        price_img[1].SetActive(false);
                        price_img[2].SetActive(true);
                        price_img[3].SetActive(false);
                        unlock_btn.SetActive(false);
                        play_btn.SetActive(false);
                    }
                }
                if (PlayerPrefs.GetInt("car") == 4)
                {
                    if (6000 <= car_coins)
                    {
                        price_img[0].SetActive(false);
                        price_img[1].SetActive(false);
                        price_img[2].SetActive(false);
                        price_img[3].SetActive(true);
                        unlock_btn.SetActive(true);
                        play_btn.SetActive(false);
                    }
                    else
                    {
                        price_img[0].SetActive(false);
                        price_img[1].SetActive(false);
                        price_img[2].SetActive(false);
                        price_img[3].SetActive(true);
                        unlock_btn.SetActive(false);
                        play_btn.SetActive(false);
                    }
                }
            }
            else
            {
                // For an owned car, all price images and the unlock button are hidden and play is
                // offered.
                unlock_panal.SetActive(false);
                price_img[0].SetActive(false);
                price_img[1].SetActive(false);
                price_img[2].SetActive(false);
                price_img[3].SetActive(false);
                unlock_btn.SetActive(false);
                play_btn.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Records the selected car as owned and subtracts its price without checking the balance here.
    /// CanBuy only shows unlock_btn when coins reach the price. For indices outside 1 to 4, the car
    /// is marked owned and no coins are deducted.
    /// </summary>
    public void UnlockFunction()
    {
        string str = "car" + PlayerPrefs.GetInt("car");
        // Storing the index under its own key makes the equality test in CanBuy pass from the next
        // frame on.
        PlayerPrefs.SetInt(str, PlayerPrefs.GetInt("car"));
        if (PlayerPrefs.GetInt("car") == 1)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 1500);
        }
        if (PlayerPrefs.GetInt("car") == 2)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 3000);
        }
        if (PlayerPrefs.GetInt("car") == 3)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 4500);
        }
        if (PlayerPrefs.GetInt("car") == 4)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 6000);
        }
    }
}
