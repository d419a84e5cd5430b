/*
 * Keeps fourteen Inspector-assigned object references, seven in the Image series and seven in the
 * Red series, and sorts each collider entering this object's 2D trigger by tag, checking "basket"
 * and then "Respawn".
 */
using UnityEngine;

public class GreenRed : MonoBehaviour
{



    [SerializeField] // Inspectorda gözükmesini saðliyor
    private GameObject Image;
    [SerializeField]
    private GameObject Image2;
    [SerializeField]
    private GameObject Image3;
    [SerializeField]
    private GameObject Image4;
    [SerializeField]
    private GameObject Image5;
    [SerializeField]
    private GameObject Image6;
    [SerializeField]
    private GameObject Image7;

    [SerializeField]
    private GameObject Red;

    [SerializeField]
    private GameObject Red2;

    [SerializeField]
    private GameObject Red3;

    [SerializeField]
    private GameObject Red4;

    [SerializeField]
    private GameObject Red5;

    [SerializeField]
    private GameObject Red6;

    [SerializeField]
    private GameObject Red7;



    void Start()
    {
        
    }



    /// <summary>
    /// Unity calls this only when one of the two colliders is a trigger.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("basket"))
        {
          

        }

        // An object has one tag, so at most one of these two checks matches.
        if (collision.gameObject.CompareTag("Respawn"))
        {

           

        }
    }

}
