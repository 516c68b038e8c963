/*
 * Fades UI images and texts in and out by scaling each element's alpha against the alpha it had at
 * Start. Start can append child Text and Image components to the inspector lists, captures every
 * element's color and begins a fade-in. Update then advances whichever fade flag is set, using one
 * timer that counts up for fade-in and down for fade-out. executeFadeIn and executeFadeOut restart
 * a fade at any time, and with hasFade false no alpha is ever changed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MenuFade : MonoBehaviour {

	public bool hasFade = true;
    public float timeFadeIn = 1, timeFadeOut = 1;
    public Image[] images;
    public Text[] texts;
    public bool getTextsComponents;
    public bool getImagesComponents;

    /// <summary>
    /// Colors captured in Start; index i matches images[i] and texts[i], and every alpha
    /// calculation reads them by that index.
    /// </summary>
    private Color[] imagesColor;
    private Color[] textsColor;
    private float countTime;
    private bool fadeInExec;
    private bool fadeOutExec;

    // Use this for initialization
    void Start () {
        this.countTime = 0;
        if (getTextsComponents)
        {
            Text[] txts = this.GetComponentsInChildren<Text>();
            // Inspector entries come first and found components follow; GetComponentsInChildren
            // includes this object, and an element in both lists appears twice.
            int totalTxts = txts.Length + texts.Length;
            if (totalTxts > 0)
            {
                Text[] newTakes = new Text[totalTxts];
                this.texts.CopyTo(newTakes, 0);
                txts.CopyTo(newTakes, this.texts.Length);
                this.texts = newTakes;
            }            
        }
        if (getImagesComponents)
        {
            Image[] imgs = this.GetComponentsInChildren<Image>();
            int totalImgs = imgs.Length + images.Length;
            if (totalImgs > 0)
            {
                Image[] newTakes = new Image[totalImgs];
                this.images.CopyTo(newTakes, 0);
                imgs.CopyTo(newTakes, this.images.Length);
                this.images = newTakes;
            }
        }

        // An empty list leaves its color array null, which no loop reaches because each is bounded
        // by the element array's length.
        if (images.Length > 0)
            this.imagesColor = new Color[images.Length];
        if (texts.Length > 0)
            this.textsColor = new Color[texts.Length];

        for (int i = 0; i < this.images.Length; i++)
        {
            this.imagesColor[i] = this.images[i].color;
        }

        for (int i = 0; i < this.texts.Length; i++)
        {
            this.textsColor[i] = this.texts[i].color;
        }

        this.executeFadeIn();
    }
	
	// Update is called once per frame
	void Update () {
	    if(this.hasFade)
        {
            if (this.fadeInExec)
            {
                // For one frame p can exceed 1, for example timeFadeIn 1 and countTime 1.02 gives
                // 102 percent of the original alpha, before this branch sets it to exactly 100
                // percent.
                if (countTime >= timeFadeIn)
                {
                    this.fadeInExec = false;
                    this.setAlphaPercentageElement(1);
                }
                else
                {
                    countTime += Time.deltaTime;
                    float p = countTime / timeFadeIn;
                    this.setAlphaPercentageElement(p);
                }
            }
            else if (fadeOutExec)
            {
                // The fade-out ends with an absolute alpha of 0 rather than a scaled value.
                if (countTime <= 0)
                {
                    this.fadeOutExec = false;
                    this.setAlphaElements(0);
                }
                else
                {
                    countTime -= Time.deltaTime;
                    float p = countTime / timeFadeOut;
                    this.setAlphaPercentageElement(p);
                }
            }
        }        
	}

    public void executeFadeIn()
    {
        if (this.hasFade)
        {
            this.fadeInExec = true;
            this.fadeOutExec = false;
            this.countTime = 0;
            // Alpha starts at 0 so the first frame does not show the full color.
            this.setAlphaElements(0);
        }        
    }

    public void executeFadeOut()
    {
        if (this.hasFade)
        {
            this.fadeOutExec = true;
            this.fadeInExec = false;
            this.countTime = timeFadeOut;
            // Restores the captured colors first, so fading out from a partly faded state jumps
            // back to full alpha and then declines.
            this.resetAlphaElement();
        }        
    }

    public bool isFadeIn()
    {
        return this.fadeInExec;
    }

    public bool isFadeOut()
    {
        return this.fadeOutExec;
    }

    /// <summary>
    /// Sets an absolute alpha on every element and ignores the captured colors; Update and
    /// executeFadeIn use it for the 0 endpoints.
    /// </summary>
    private void setAlphaElements(float a)
    {
        for (int i = 0; i < this.images.Length; i++)
        {
            Color c = this.images[i].color;
            c.a = a;
            this.images[i].color = c;
        }

        for (int i = 0; i < this.texts.Length; i++)
        {
            Color c = this.texts[i].color;
            c.a = a;
            this.texts[i].color = c;
        }
    }

    private void resetAlphaElement()
    {
        for (int i = 0; i < this.images.Length; i++)
        {
            this.images[i].color = this.imagesColor[i];
        }

        for (int i = 0; i < this.texts.Length; i++)
        {
            this.texts[i].color = this.textsColor[i];
        }
    }

    /// <summary>
    /// Scales each captured alpha and keeps the current RGB, so a text captured at alpha 0.8 with
    /// perc 0.5 gets 0.4.
    /// </summary>
    private void setAlphaPercentageElement(float perc)
    {
        for (int i = 0; i < this.images.Length; i++)
        {
            Color c = this.images[i].color;
            c.a = this.imagesColor[i].a * perc;
            this.images[i].color = c;
        }

        for (int i = 0; i < this.texts.Length; i++)
        {
            Color c = this.texts[i].color;
            c.a = this.textsColor[i].a * perc;
            this.texts[i].color = c;
        }
    }
}
