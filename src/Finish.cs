using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using Firebase;
using Firebase.Messaging;


public class Finish : MonoBehaviour
{
    public Text Text; //UI elemanlarýna atama yapmalýyýz


     private Skor10 skor;
    public int Sonskor; // Score andan aldýðýmýz deðer
    private bool hasShownAdOneTime = false;



	public void Start()
    {
       

        // The score is read once, when the scene starts, so later changes to Skor10.count are not
        // shown. For example, a count of 7 displays "Skor : 7".
        Sonskor = Skor10.count; // Score da count ne kadar skor deðeri var ise Sonskor gösterelim dedik.
        Text.text = "Skor : " + Sonskor.ToString(); // Olabildiðince tam sayý ile gösterelim diye To String ile skoru tam sayý yaptýk.
       
    }



    void Update()
    {
        
    }


    public void Skortutma()
    {
      

    }

    public void LevelPass()
    {

    }


    public void OyundanCik() // Çýkmak için butona ekliyoruz.
    {
        // Application.Quit is ignored in the Editor, so quitting only works in a build.
        Application.Quit();
    }
}
