using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one White, one Green and one Red object per sphere slot and shows exactly one of the three
/// in each slot.
/// </summary>
public class SphereController : MonoBehaviour
{
    // Enumerator for matching sphere color.
    public enum SphereColor
    {
        White,
        Green,
        Red
    }

    // Lists of game objects that make up the spheres.
    public List<GameObject> WhiteSpheres;
    public List<GameObject> GreenSpheres;
    public List<GameObject> RedSpheres;

    // Number of spheres.
    private int numberOfSpheres;

    /// <summary>
    /// Start is called before the first frame update.
    /// </summary>
	void Start()
    {
        // Check for incorrect lists.
        if( WhiteSpheres.Count != GreenSpheres.Count || WhiteSpheres.Count != RedSpheres.Count )
        {
            Debug.Log( "Different number of sphere gameobjects in SphereController.cs.  There needs to be the same number of White, Green, and Red sphere gameobjects assigned to these lists." );
        }
        else
        {
            numberOfSpheres = WhiteSpheres.Count;
        }

        // Every sphere starts white.
        SetAllSpheres( SphereColor.White );
    }

    /// <summary>
    /// Set all spheres to a new color.
    /// </summary>
    /// <param name="newColor"> New sphere color. </param>
    public void SetAllSpheres( SphereColor newColor )
    {
        switch( newColor )
        {
            case SphereColor.White:
                {
                    SetActiveAll( WhiteSpheres, true );
                    SetActiveAll( GreenSpheres, false );
                    SetActiveAll( RedSpheres, false );
                    break;
                }

            case SphereColor.Green:
                {
                    SetActiveAll( WhiteSpheres, false );
                    SetActiveAll( GreenSpheres, true );
                    SetActiveAll( RedSpheres, false );
                    break;
                }

            case SphereColor.Red:
                {
                    SetActiveAll( WhiteSpheres, false );
                    SetActiveAll( GreenSpheres, false );
                    SetActiveAll( RedSpheres, true );
                    break;
                }
        }
    }

    /// <summary>
    /// Helper function to set all gameobjects in a list.
    /// </summary>
    /// <param name="objects"> List of gameobjects. </param>
    /// <param name="active"> New active state. </param>
    private void SetActiveAll( List<GameObject> objects, bool active )
    {
        foreach( GameObject obj in objects )
        {
            obj.SetActive( active );
        }
    }

    /// <summary>
    /// Set a sphere to a color.
    /// </summary>
    /// <param name="index"> Sphere index to change.  Index goes from 0 to (number of spheres - 1). </param>
    /// <param name="newColor"> New sphere color. </param>
    public bool SetSphereColor( int index, SphereColor newColor )
    {
        bool success = false;

        if( index >= 0 && index < numberOfSpheres )
        {
            switch( newColor )
            {
                case SphereColor.White:
                    {
                        WhiteSpheres[index].SetActive( true );
                        GreenSpheres[index].SetActive( false );
                        RedSpheres[index].SetActive( false );
                        break;
                    }

                case SphereColor.Green:
                    {
                        WhiteSpheres[index].SetActive( false );
                        GreenSpheres[index].SetActive( true );
                        RedSpheres[index].SetActive( false );
                        break;
                    }

                case SphereColor.Red:
                    {
                        WhiteSpheres[index].SetActive( false );
                        GreenSpheres[index].SetActive( false );
                        RedSpheres[index].SetActive( true );
                        break;
                    }
            }

            // Success.
            success = true;
        }
        else
        {
            // Invalid index.
            Debug.Log( "Invalid index of " + index + " specified in SetSphereColor in SphereController.cs" );
        }

        return success;
    }
}
