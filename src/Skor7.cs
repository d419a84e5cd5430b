/*
 * Keeps score for a seven-throw level. Each 2D trigger entry from an object tagged "basket" or
 * "Respawn" uses up one throw, marks the matching slot as a hit or a miss, plays a sound and
 * refreshes the remaining-throw text. Başarılı counts the throws down and, on the last one, picks
 * the next scene from the number of hits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Skor7 : MonoBehaviour
{
    public string Menu;
    public GameObject music;

    [SerializeField] GameObject Image;
    [SerializeField] GameObject Image2;
    [SerializeField] GameObject Image3;
    [SerializeField] GameObject Image4;
    [SerializeField] GameObject Image5;
    [SerializeField] GameObject Image6;
    [SerializeField] GameObject Image7;

    [SerializeField] GameObject Red;
    [SerializeField] GameObject Red2;
    [SerializeField] GameObject Red3;
    [SerializeField] GameObject Red4;
    [SerializeField] GameObject Red5;
    [SerializeField] GameObject Red6;
    [SerializeField] GameObject Red7;

    /// <summary>
    /// Throws taken so far, hits and misses alike; throw n selects slot n, and values above 7 match
    /// no slot.
    /// </summary>
    int sayı = 0;
    /// <summary>
    /// Hits only; Başarılı compares this against 3 when the throws run out.
    /// </summary>
    int sayac = 0;
    int sayac2 = 0;

    /// <summary>
    /// Throws left: 7 from Start, lowered by one per throw in Başarılı.
    /// </summary>
    int top;

    public string LevelPassed7;
    public string YenidenOyna;
    
    public AudioSource Basket, Out;
    
    public Text kalantop;
    
    /// <summary>
    /// Resets the counters and hides all fourteen slot markers, so every slot starts blank for this
    /// level.
    /// </summary>
    private void Start()
    {
        sayı = 0;
        sayac = 0;
        sayac2 = 0;

        Image.gameObject.SetActive(false);
        Image2.gameObject.SetActive(false);
        Image3.gameObject.SetActive(false);
        Image4.gameObject.SetActive(false);
        Image5.gameObject.SetActive(false);
        Image6.gameObject.SetActive(false);
        Image7.gameObject.SetActive(false);

        Red.gameObject.SetActive(false);
        Red2.gameObject.SetActive(false);
        Red3.gameObject.SetActive(false);
        Red4.gameObject.SetActive(false);
        Red5.gameObject.SetActive(false);
        Red6.gameObject.SetActive(false);
        Red7.gameObject.SetActive(false);

        top = 7;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("basket"))

        { //Skor Artımı.
            // The hit is counted before Başarılı runs, so a basket on the seventh throw still
            // counts toward the three needed.
            sayac = sayac + 1;

            Başarılı();


            sayı = sayı + 1;

            Basket.Play();
            // Shows top after Başarılı lowered it, so the first throw reads "Kalan Top : 6".
            kalantop.text = "Kalan Top : " + top.ToString();

            // Slot n becomes a hit only if its miss marker is not already on, so one slot never
            // shows both.
            if (sayı == 1 && !Red.activeSelf)
            {
                Image.gameObject.SetActive(true);
            }
            if (sayı == 2 && !Red2.activeSelf)
            {
                Image2.gameObject.SetActive(true);
            }
            if (sayı == 3 && !Red3.activeSelf)
            {
                Image3.gameObject.SetActive(true);
            }
            if (sayı == 4 && !Red4.activeSelf)
            {
                Image4.gameObject.SetActive(true);
            }

            if (sayı == 5 && !Red5.activeSelf)
            {
                Image5.gameObject.SetActive(true);
            }

            if (sayı == 6 && !Red6.activeSelf)
            {
                Image6.gameObject.SetActive(true);
            }

            if (sayı == 7 && !Red7.activeSelf)
            {
                Image7.gameObject.SetActive(true);
            }

        }

        if (other.gameObject.CompareTag("Respawn"))
        {
            sayı = sayı + 1;
            sayac2 = sayac2 + 1;
            Başarılı();
            Out.Play();
            kalantop.text = "Kalan Top : " + top.ToString();
            // Mirror of the hit rule: throw n marks slot n as a miss unless its hit marker is
            // already on.
            if (sayı == 1 && !Image.activeSelf)
            {
                Red.gameObject.SetActive(true);
            }
            if (sayı == 2 && !Image2.activeSelf)
            {
                Red2.gameObject.SetActive(true);
            }
            if (sayı == 3 && !Image3.activeSelf)
            {
                Red3.gameObject.SetActive(true);
            }
            if (sayı == 4 && !Image4.activeSelf)
            {
                Red4.gameObject.SetActive(true);
            }

            if (sayı == 5 && !Image5.activeSelf)
            {
                Red5.gameObject.SetActive(true);
            }

            if (sayı == 6 && !Image6.activeSelf)
            {
                Red6.gameObject.SetActive(true);
            }

            if (sayı == 7 && !Image7.activeSelf)
            {
                Red7.gameObject.SetActive(true);
            }


        }

    }

    /// <summary>
    /// Uses up one throw; at 0 the level ends: fewer than 3 hits reloads YenidenOyna, 3 or more
    /// loads LevelPassed7, so 3 hits in 7 pass and 2 fail.
    /// </summary>
    void Başarılı()
    {
        top = top - 1;
        if (top == 0)
        {
            if (sayac < 3)
            {
                Debug.Log("Level Başarısız");
                SceneManager.LoadScene(YenidenOyna);
            }
            else if (sayac >= 3)
            {
                Debug.Log("Yeni Level");
                SceneManager.LoadScene(LevelPassed7);
            }
            
          
        }
    }
}
