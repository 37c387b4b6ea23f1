/*
 * Keeps a shared list of tagged objects that currently overlap this trigger collider. Entering
 * adds an object and leaving removes it. The inherited id picks one of sixteen script_R_C objects,
 * and only that object's listDown is changed. The enter and exit handlers use the same tag filter
 * and the same id mapping, so whatever one adds the other can take away. Awake passes control to
 * the base class, and Start and Update do nothing.
 */
using UnityEngine;

/// <summary>
/// The id and the sixteen script_R_C references are not declared here, so they come from
/// IdentifyConstruction. This class adds only the trigger bookkeeping.
/// </summary>
public class IdentifyBot : IdentifyConstruction
{
    /// <summary>
    /// Declaring Awake here would replace the base class's startup work, so it calls base.Awake to
    /// keep that setup running.
    /// </summary>
    private void Awake()
    {
        base.Awake();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Unity calls this when another 2D collider starts to overlap this trigger. The tag test
    /// decides whether the object is tracked, and the id decides which list receives it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        // Only objects with one of these tags are recorded. An object with any other tag can enter
        // and leave without changing a list.
        if (other.gameObject.CompareTag("construction_stone")
                || other.gameObject.CompareTag("border")
                || other.gameObject.CompareTag("construction_brick")
                || other.gameObject.CompareTag("Enemylv_1")
                || other.gameObject.CompareTag("Enemylv_2")
                || other.gameObject.CompareTag("Enemylv_3")
                || other.gameObject.CompareTag("Enemylv_4")
                || other.gameObject.CompareTag("identifyConstruction")
                || other.gameObject.CompareTag("border")
                || other.gameObject.CompareTag("construction_water")
                || other.gameObject.CompareTag("construction_brick_wall")
                || other.gameObject.CompareTag("construction_stone_wall")
                || other.gameObject.CompareTag("Player")
                || other.gameObject.CompareTag("construction_boss")
                )
        {
            // Case n selects script_R_C with R = (n-1)/4 + 1 and C = (n-1)%4 + 1. For example, id
            // 7 gives 6/4 + 1 = 2 and 6%4 + 1 = 3, which is script_2_3. An id outside 1 to 16
            // matches no case, so nothing is recorded.
            switch (this.id)
            {
                case 1:
                    // Each object entering is recorded once.
                    if(!script_1_1.listDown.Contains(other.gameObject))
                    script_1_1.listDown.Add(other.gameObject);
                    break;
                case 2:
                    // The Contains check matters because enter can fire twice for the same object,
                    // for example when it has two colliders. List.Remove deletes only the first
                    // match, so without this check a second copy would stay in the list after the
                    // exit.
                    if(!script_1_2.listDown.Contains(other.gameObject))
                        script_1_2.listDown.Add(other.gameObject);
                    break;
                case 3:
                    if(!script_1_3.listDown.Contains(other.gameObject))
                        script_1_3.listDown.Add(other.gameObject);
                    break;
                case 4:
                    if(!script_1_4.listDown.Contains(other.gameObject))
                        script_1_4.listDown.Add(other.gameObject);
                    break;
                case 5:
                    if(!script_2_1.listDown.Contains(other.gameObject))
                        script_2_1.listDown.Add(other.gameObject);
                    break;
                case 6:
                    if(!script_2_2.listDown.Contains(other.gameObject))
                        script_2_2.listDown.Add(other.gameObject);
                    break;
                case 7:
                    if(!script_2_3.listDown.Contains(other.gameObject))
                        script_2_3.listDown.Add(other.gameObject);
                    break;
                case 8:
                    if(!script_2_4.listDown.Contains(other.gameObject))
                        script_2_4.listDown.Add(other.gameObject);
                    break;
                case 9:
                    if(!script_3_1.listDown.Contains(other.gameObject))
                        script_3_1.listDown.Add(other.gameObject);
                    break;
                case 10:
                    if(!script_3_2.listDown.Contains(other.gameObject))
                        script_3_2.listDown.Add(other.gameObject);
                    break;
                case 11:
                    if(!script_3_3.listDown.Contains(other.gameObject))
                        script_3_3.listDown.Add(other.gameObject);
                    break;
                case 12:
                    if(!script_3_4.listDown.Contains(other.gameObject))
                        script_3_4.listDown.Add(other.gameObject);
                    break;
                case 13:
                    if(!script_4_1.listDown.Contains(other.gameObject))
                        script_4_1.listDown.Add(other.gameObject);
                    break;
                case 14:
                    if(!script_4_2.listDown.Contains(other.gameObject))
                        script_4_2.listDown.Add(other.gameObject);
                    break;
                case 15:
                    if(!script_4_3.listDown.Contains(other.gameObject))
                        script_4_3.listDown.Add(other.gameObject);
                    // Every case repeats the same contains-then-add step. If a case is changed,
                    // its exit counterpart below must point at the same script_R_C.
                    break;
                case 16:
                    if(!script_4_4.listDown.Contains(other.gameObject))
                        script_4_4.listDown.Add(other.gameObject);
                    break;

            }
            

        }
    }
    /// <summary>
    /// Unity calls this when an overlapping collider stops touching this trigger. It uses the same
    /// tag filter as enter, so every object that enter can add can also be removed here.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("construction_stone")
                || other.gameObject.CompareTag("border")
                || other.gameObject.CompareTag("construction_brick")
                || other.gameObject.CompareTag("Enemylv_1")
                || other.gameObject.CompareTag("Enemylv_2")
                || other.gameObject.CompareTag("Enemylv_3")
                || other.gameObject.CompareTag("Enemylv_4")
                || other.gameObject.CompareTag("identifyConstruction")
                || other.gameObject.CompareTag("border")
                || other.gameObject.CompareTag("construction_water")
                || other.gameObject.CompareTag("construction_brick_wall")
                || other.gameObject.CompareTag("construction_stone_wall")
                || other.gameObject.CompareTag("Player")
                || other.gameObject.CompareTag("construction_boss"))

        {
            // This uses the same id-to-slot mapping as enter. If the two switches disagree, an
            // object is added to one list and removed from another, so it stays in the first list.
            switch (this.id)
            {
                case 1:
                    // The object that left is removed, whichever entry it is.
                    if (script_1_1.listDown.Count> 0)
                        script_1_1.listDown.Remove(other.gameObject);
                    break;
                case 2:
                    // The Count test only skips the call when the list is empty. List.Remove
                    // returns false and changes nothing when the object is absent, so an exit for
                    // an object that was never added leaves the list as it was.
                    if (script_1_2.listDown.Count > 0)
                        script_1_2.listDown.Remove(other.gameObject);
                    break;
                case 3:
                    if (script_1_3.listDown.Count > 0)
                        script_1_3.listDown.Remove(other.gameObject);
                    break;
                case 4:
                    if (script_1_4.listDown.Count > 0)
                        script_1_4.listDown.Remove(other.gameObject);
                    break;
                case 5:
                    if (script_2_1.listDown.Count > 0)
                        script_2_1.listDown.Remove(other.gameObject);
                    break;
                case 6:
                    if (script_2_2.listDown.Count > 0)
                        script_2_2.listDown.Remove(other.gameObject);
                    break;
                case 7:
                    if (script_2_3.listDown.Count > 0)
                        script_2_3.listDown.Remove(other.gameObject);
                    break;
                case 8:
                    if (script_2_4.listDown.Count > 0)
                        script_2_4.listDown.Remove(other.gameObject);
                    break;
                case 9:
                    if (script_3_1.listDown.Count > 0)
                        script_3_1.listDown.Remove(other.gameObject);
                    break;
                case 10:
                    if (script_3_2.listDown.Count > 0)
                        script_3_2.listDown.Remove(other.gameObject);
                    break;
                case 11:
                    if (script_3_3.listDown.Count > 0)
                        script_3_3.listDown.Remove(other.gameObject);
                    break;
                case 12:
                    if (script_3_4.listDown.Count > 0)
                        script_3_4.listDown.Remove(other.gameObject);
                    break;
                case 13:
                    if (script_4_1.listDown.Count > 0)
                        script_4_1.listDown.Remove(other.gameObject);
                    break;
                case 14:
                    if (script_4_2.listDown.Count > 0)
                        script_4_2.listDown.Remove(other.gameObject);
                    break;
                case 15:
                    if (script_4_3.listDown.Count > 0)
                        script_4_3.listDown.Remove(other.gameObject);
                    break;
                // Slot 16 maps to script_4_4, the last grid cell. Ids above 16 fall through the
                // switch and leave every list unchanged.
                case 16:
                    if (script_4_4.listDown.Count > 0)
                        script_4_4.listDown.Remove(other.gameObject);
                    break;

            }

        }
    }
    }
