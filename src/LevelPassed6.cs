using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelPassed6 : MonoBehaviour
{
    public string Level7; //inspector eklememiz gerekiyor. level2 veasyire kullanacaðýmýz için stringt almýþýz.
    public Text Text; //UI elemanlarýna atama yapmalýyýz
   

    private Skor6 skor;
    public int Sonskor; // Score andan aldýðýmýz deðer



    public void Update()
    {

        // Setting this every frame keeps the screen awake even if another script changes
        // sleepTimeout while this scene is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep; // Kapanmasýný engellemek için ekleyim
    }


	public void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep; // Kapanmasýný engellemek için ekleyim

        // This reads Skor6.count once, at scene start. Text must be assigned in the Inspector or
        // this line throws. For example, a count of 12 shows "Skor : 12".
        Sonskor = Skor6.count; // Score da count ne kadar skor deðeri var ise Sonskor gösterelim dedik.
        Text.text = "Skor : " + Sonskor.ToString(); // Olabildiðince tam sayý ile gösterelim diye To String ile skoru tam sayý yaptýk.
       
    }



    public void Skortutma()
    {
      

    }

    public void LevelPass() // LevelPassed inspector eklenen level geçip Level2 veya diðerlerine göndermesi için sadece bool ifadesiyle.
    {


            // Level7 must match a scene name in Build Settings. LoadScene in single mode unloads
            // this scene.
            SceneManager.LoadScene(Level7); //inspectordan eklediðimiz levelý çalýþtýr.

    }


    public void OyundanCik() // Çýkmak için butona ekliyoruz.
    {
        Application.Quit();
    }

}
