/*
 * Tallies a seven-shot level from 2D trigger contacts. A "basket" tag adds to sayac and plays
 * Basket, and a "Respawn" tag plays Out. Both advance sayı, which lights one slot per shot in the
 * Image or Red row. Başarılı counts down top, and when it reaches 0 it loads LevelPassed5 with
 * three or more baskets, or YenidenOyna with fewer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Skor5 : MonoBehaviour
{

    /// <summary>
    /// Green-side slots, indexed by shot number.
    /// </summary>
    [SerializeField] private GameObject Image;
    [SerializeField] private GameObject Image2;
    [SerializeField] private GameObject Image3;
    [SerializeField] private GameObject Image4;
    [SerializeField] private GameObject Image5;
    [SerializeField] private GameObject Image6;
    [SerializeField] private GameObject Image7;

    /// <summary>
    /// Red-side slots, indexed by shot number.
    /// </summary>
    [SerializeField] private GameObject Red;
    [SerializeField] private GameObject Red2;
    [SerializeField] private GameObject Red3;
    [SerializeField] private GameObject Red4;
    [SerializeField] private GameObject Red5;
    [SerializeField] private GameObject Red6;
    [SerializeField] private GameObject Red7;




    public string Menu;
    public GameObject music; //Müzik Componentı oluyor.

    /// <summary>
    /// 1-based number of the shot just handled.
    /// </summary>
    private int sayı;
    /// <summary>
    /// Baskets made; three are needed to pass.
    /// </summary>
    private int sayac;
    public static int count; // Bölümün skoru (sayac), geçiş ekranı okur.
    private int sayac2;

    /// <summary>
    /// Shots remaining, from 7 down to 0.
    /// </summary>
    private int top;

    public string LevelPassed5;
    public string YenidenOyna;

    //Sesler
    public AudioSource Basket;
    public AudioSource Out;

    public Text kalantop;


    void Start()
    {
        // Start must set these before any trigger, since the slot and pass logic assume they begin
        // at zero.
        sayı = 0; sayac = 0; sayac2 = 0;

        Image.SetActive(false);
        Image2.SetActive(false);
        Image3.SetActive(false);
        Image4.SetActive(false);
        Image5.SetActive(false);
        Image6.SetActive(false);
        Image7.SetActive(false);

        Red.SetActive(false);
        Red2.SetActive(false);
        Red3.SetActive(false);
        Red4.SetActive(false);
        Red5.SetActive(false);
        Red6.SetActive(false);
        Red7.SetActive(false);

        // Seven shots; each of the seven slot pairs covers one.
        top = 7;
  
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        //Eğer "basket" tag'ına sahip bir collider ile karşılaşırsak aşağıdaki if bloğunu çalıştır!
        if (other.gameObject.CompareTag("basket"))
        {
            sayac = sayac + 1;
            // Each basket also updates the static count.
            count = sayac;
            // Goes before the sayı increment and after sayac, so the final basket is included in
            // the pass check.
            Başarılı();
            sayı = sayı + 1;
            Basket.Play();

            // E.g. after the fourth shot, top is 3.
            kalantop.text = "Kalan Top : " + top.ToString();

            // Each slot holds at most one mark because each test first checks the other colour.
            if (sayı == 1 && !Red.activeSelf)
            { //bu button true ya da false ile çalışır    ! = not (değil)
                Image.SetActive(true);
            }
            if (sayı == 2 && !Red2.activeSelf)
            {
                Image2.SetActive(true);
            }
            if (sayı == 3 && !Red3.activeSelf)
            {
                Image3.SetActive(true);
            }
            if (sayı == 4 && !Red4.activeSelf)
            {
                Image4.SetActive(true);
            }
            if (sayı == 5 && !Red5.activeSelf)
            {
                Image5.SetActive(true);
            }
            if (sayı == 6 && !Red6.activeSelf)
            {
                Image6.SetActive(true);
            }
            if (sayı == 7 && !Red7.activeSelf)
            {
                Image7.SetActive(true);
            }
        }

        // Respawn-tagged contacts spend a shot without adding to sayac.
        if (other.gameObject.CompareTag("Respawn"))
        {
            sayı = sayı + 1;
            sayac2 = sayac2 + 1;
            Başarılı();
            Out.Play();

            kalantop.text = "Kalan Top : " + top.ToString();

            // The sixth hit, if tagged Respawn, lights Red6 unless Image6 is already on.
            if (sayı == 1 && !Image.activeSelf)
            {
                Red.SetActive(true);
            }
            if (sayı == 2 && !Image2.activeSelf)
            {
                Red2.SetActive(true);
            }
            if (sayı == 3 && !Image3.activeSelf)
            {
                Red3.SetActive(true);
            }
            if (sayı == 4 && !Image4.activeSelf)
            {
                Red4.SetActive(true);
            }
            if (sayı == 5 && !Image5.activeSelf)
            {
                Red5.SetActive(true);
            }
            if (sayı == 6 && !Image6.activeSelf)
            {
                Red6.SetActive(true);
            }
            if (sayı == 7 && !Image7.activeSelf)
            {
                Red7.SetActive(true);
            }
        }

    }

    /// <summary>
    /// One call per hit; it lowers top and decides the next scene at zero.
    /// </summary>
    void Başarılı()
    {
        top--;

        // Exact equality means only the seventh hit loads a scene.
        if (top == 0)
        {
            // sayac 3 to 7 leads to LevelPassed5; 0 to 2 leads to YenidenOyna.
            if (sayac < 3)
            {
                print("Level Başarısız");
                SceneManager.LoadScene(YenidenOyna);
            }
            else if (sayac >= 3)
            {
                print("Yeni Level");
                SceneManager.LoadScene(LevelPassed5);
            }
        }
    }

 
}
