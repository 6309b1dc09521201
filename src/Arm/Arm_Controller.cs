/*
 * Drives a three-joint arm model from three UI sliders, which keyboard keys can also set. Update
 * reads keys each frame, pushes each slider to -1, +1 or 0, and writes the joint values into text
 * fields. FixedUpdate reads the sliders and, for each nonzero one, steps its joint value by a
 * rate, clamps it to limits and applies it to a transform. The joint fields are shared by the step
 * methods, ResetPosition and the display, so Start sets the slider ranges and then calls
 * ResetPosition to make them match the transforms.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Arm_Controller : MonoBehaviour
{



    public Slider armSlider, eeSlider, prismaticSlider;
    public float armSliderValue = 0;
    public float eeSliderValue = 0;
    public float prismaticSliderValue = 0;

    public Transform sliderofarm, sliderofee, sliderofprismatic;

    //Move Rates
    public float baseMoveRate = 1f;
    public float eeMoveRate = 1f;
    public float prisMoveRate = 0.01f;

    //Rotation limits
    public float baseYRotMAX = 300;
    public float baseYRotMIN = 180;
    public float eeYRotMAX = 90;
    public float eeYRotMIN = -90;
    //Translation limits
    public float prisYTransMAX = 2.772f;
    public float prisYTransMIN = 1.523f;

    //Transforms
    public float baseYRot;
    public float eeYRot;
    public float prisYTrans;

    //Variation
    public int variationAmount = 1; 

    //Output text
    public TMP_Text baseAngle, prismaticOffset, endefectorAngle,positionofee;
    public Transform PPosition;
    void Start()
    {
        //set min and max value of slider - orientation of arm selection
        armSlider.minValue = -1;
        armSlider.maxValue = 1;

        //set min and max vlaue of slider - orientation of end effector
        eeSlider.minValue = -1;
        eeSlider.maxValue = 1;

        //set min and max vlaue of slider - prismatic movement
        prismaticSlider.minValue = -1;
        prismaticSlider.maxValue = 1;

        ResetPosition();
    }

    /// <summary>
    /// Runs once per physics step, so a held slider moves its joint at a fixed rate per step; a
    /// zero slider leaves its transform untouched.
    /// </summary>
    void CheckInput()
    {
        // arm sliders
        armSliderValue = armSlider.value;
        eeSliderValue = eeSlider.value;
        prismaticSliderValue = prismaticSlider.value;

        if (armSliderValue != 0)
        {
            processArm();
        }
        if (eeSliderValue != 0)
        {
            processee();

        }
        if (prismaticSliderValue != 0)
        {
            processPrismatic();
        }
    }

    void processArm()
    {
        // Example: at 240 with the slider at 1 and a rate of 1, the angle gains 1 per step until
        // the clamp stops it at 300.
        baseYRot += armSliderValue * baseMoveRate;
        baseYRot = Mathf.Clamp(baseYRot, baseYRotMIN, baseYRotMAX);
        // The current X and Z angles are read back so that only the Y angle changes.
        sliderofarm.localEulerAngles = new Vector3(sliderofarm.localEulerAngles.x, baseYRot, sliderofarm.localEulerAngles.z);

    }

    void processee()
    {
        eeYRot += eeSliderValue * eeMoveRate;
        eeYRot = Mathf.Clamp(eeYRot, eeYRotMIN, eeYRotMAX);
        // The clamped value goes to the Z euler angle, keeping X and Y.
        sliderofee.localEulerAngles = new Vector3(sliderofee.localEulerAngles.x, sliderofee.localEulerAngles.y, eeYRot);
    }

    void processPrismatic()
    {
        // The slider value is divided by 100 and then scaled by the rate, so full slider with a
        // rate of 0.01 moves 0.0001 per step, and travel from 2.772 down to 1.523 takes 12490
        // steps.
        prisYTrans += ((prismaticSliderValue / 100) * prisMoveRate);
        prisYTrans = Mathf.Clamp(prisYTrans, prisYTransMIN, prisYTransMAX);
        // Sets the world Y position, not the local one.
        sliderofprismatic.transform.position = new Vector3(sliderofprismatic.transform.position.x, prisYTrans, sliderofprismatic.transform.position.z);
    }

    public void ResetSliders()
    {
        //Arm Sliders Reset
        armSliderValue = 0;
        // Both the cached value and the UI slider are zeroed, so the next CheckInput sees no
        // input.
        armSlider.value = 0;

        eeSliderValue = 0;
        eeSlider.value = 0;


        prismaticSliderValue = 0;
        prismaticSlider.value = 0;
    }

    public void ResetPosition()
    {
        //Reset ARM to pos
        sliderofarm.localEulerAngles = new Vector3(sliderofarm.localEulerAngles.x, 240f, sliderofarm.localEulerAngles.z);
        // 240 lies between the base limits of 180 and 300, and 2.772 below equals the prismatic
        // maximum.
        baseYRot = 240f;
        //Reset EE to pos
        sliderofee.localEulerAngles = new Vector3(sliderofee.localEulerAngles.x, sliderofee.localEulerAngles.y, 0);
        eeYRot = 0;
        //Reset prismatic to pos
        sliderofprismatic.transform.position = new Vector3(sliderofprismatic.transform.position.x, 2.772f, sliderofprismatic.transform.position.z);
        prisYTrans = 2.772f;

    }

    public void FirstSlider()
    {
        if(Input.GetKeyDown("a")==true)
        {
            // GetKeyDown is true only on the frame the key goes down, so the slider moves once per
            // press; with a step of 1 from 0 it reaches -1, and the slider keeps it within -1 to
            // 1.
            armSlider.value -= variationAmount;
        }
        else if(Input.GetKeyDown("d")==true)
        {
            armSlider.value += variationAmount;
        }
        else if (Input.GetKeyUp("a")==true || Input.GetKeyUp("d") == true)
        {
            // Releasing either key returns the slider to 0, which stops the joint.
            armSlider.value = 0;
        }
    }

    public void SecondSlider()
    {
        if (Input.GetKeyDown("q") == true)
        {
            eeSlider.value -= variationAmount;
        }
        else if (Input.GetKeyDown("e") == true)
        {
            eeSlider.value += variationAmount;
        }
        else if (Input.GetKeyUp("q") == true || Input.GetKeyUp("e") == true)
        {
            eeSlider.value = 0;
        }
    }

    public void ThirdSlider()
    {
        if (Input.GetKeyDown("s") == true)
        {
            prismaticSlider.value -= variationAmount;
        }
        else if (Input.GetKeyDown("w") == true)
        {
            prismaticSlider.value += variationAmount;
        }
        else if (Input.GetKeyUp("s") == true || Input.GetKeyUp("w") == true)
        {
            prismaticSlider.value = 0;
        }
    }
    
    public void PositionofEndEfector()
    {
        PPosition.transform.position= new Vector3(PPosition.transform.position.x, PPosition.transform.position.y, PPosition.transform.position.z);
    }
     void FixedUpdate()
    {
        CheckInput();
    }
    void Update()
    {
        FirstSlider();
        SecondSlider();
        ThirdSlider();

        // Default float and vector formatting is used for the readouts.
        baseAngle.text = baseYRot.ToString() ;
        prismaticOffset.text = prisYTrans.ToString();
        endefectorAngle.text = eeYRot.ToString();
        positionofee.text = PPosition.transform.position.ToString();
    }
}
