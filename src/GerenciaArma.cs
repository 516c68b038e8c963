/*
 * Controls the player's three weapon slots, numbered 0 for primary, 1 for secondary and 2 for the
 * slot held in whiteWeaponReference, all reached through static WeaponReference fields. One slot's
 * object is shown and its updates resumed while the others are paused. A switch runs as a
 * two-phase animation that Update keeps polling until it ends, and only then is weaponSelected
 * swapped. The HUD icon, ammo counters and reload button are refreshed after each switch or ammo
 * change. The primary slot may be absent, in which case cycling skips it and the primary ammo
 * calls report that case.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GerenciaArma : MonoBehaviour
{
    public Image weaponIconImage;
    public Text actualBullets;
    public Text remainderBullets;
    public Text separatorBullets; // "/"

    /// <summary>
    /// Index of the chosen slot: 0 primary, 1 secondary, 2 the whiteWeapon slot. It changes as soon
    /// as the player cycles, while weaponSelected only follows once the switch animation ends.
    /// </summary>
    private int weaponSelectedID;

    /// <summary>
    /// True from the start of a switch animation until changeWeapon sees it finish; Update calls
    /// changeWeapon every frame while it is set.
    /// </summary>
    private bool changingWeapon = false;

    private WeaponAction weaponSelected;

    private GameObject person;
    private Animation personAnimation;

    //weapon icons
    private Sprite primaryWeaponIcon;
    private Sprite secondaryWeaponIcon;
    private Sprite whiteWeaponIcon;

    void Awake()
    {
        // Registered in Awake so the static reference exists before other components' Start
        // methods run.
        WeaponReference.gerenciadorArma = this;
    }

    // Use this for initialization
    void Start()
    {
        this.person = PlayerPrincipalReference.PlayerReference;
        this.personAnimation = PlayerPrincipalReference.playerAnimationReference;

        // sprites
        this.loadSprites();

        // Without a primary weapon the secondary slot starts selected and weaponSelectedID is set
        // to 1; otherwise it keeps its default of 0.
        if(WeaponReference.primaryWeaponReference != null)
        {
            WeaponReference.primaryWeaponReference.resumeUpdate();
            WeaponReference.secondWeaponReference.pauseUpdate();
            WeaponReference.whiteWeaponReference.pauseUpdate();

            this.weaponSelected = WeaponReference.primaryWeaponReference;

            this.showWeapon(0);
            this.hideWeapon(1);
            this.hideWeapon(2);
        }
        else
        {
            WeaponReference.secondWeaponReference.resumeUpdate();
            WeaponReference.whiteWeaponReference.pauseUpdate();

            this.weaponSelected = WeaponReference.secondWeaponReference;

            this.weaponSelectedID = 1;

            this.showWeapon(1);
            this.hideWeapon(2);
        }

        // isStart true leaves the reload button untouched on this first bind.
        this.bindWeaponIcon(true);
        this.showCartridgeBullets();
    }

    void loadSprites()
    {
        // Icons are matched by name, as the weapon's enum name plus "-ICON"; for example, an AK_47
        // weapon looks for a sprite named "AK_47-ICON".
        string suffix = "-ICON";
        // primarySprite starts true and is cleared only when a primary weapon exists, so the
        // primary name is never compared when that slot is empty and primaryWeaponIcon stays null.
        bool primarySprite = true;
        bool secondarySprite = false;
        bool whiteSprite = false;
        string primaryIconName = string.Empty;

        if (WeaponReference.primaryWeaponReference != null)
        {
            primaryIconName = WeaponReference.primaryWeaponReference.weaponName.ToString() + suffix;
            primarySprite = false;
        }

        string secondaryIconName = WeaponReference.secondWeaponReference.weaponName.ToString() + suffix;
        string whiteIconName = WeaponReference.whiteWeaponReference.weaponName.ToString() + suffix;

        //Carrega todos os Sprites da pasta
        Sprite[] s = Resources.LoadAll<Sprite>("sprites/weapons-icons");

        // Because of continue, a sprite that matches one slot's name is not tested against the
        // others.
        for(int i = 0; i < s.Length; i++)
        {
            if (!primarySprite && primaryIconName.Equals(s[i].name))
            {
                primaryWeaponIcon = s[i];
                continue;
            }
            if (!secondarySprite && secondaryIconName.Equals(s[i].name))
            {
                secondaryWeaponIcon = s[i];
                continue;
            }
            if (!whiteSprite && whiteIconName.Equals(s[i].name))
            {
                whiteWeaponIcon = s[i];
                continue;
            }
            if(primarySprite && secondarySprite && whiteSprite)
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // While the player is grabbed, the active weapon is paused and LaserCollisionDetection's
        // shared enable flag is cleared every frame; once released, the weapon resumes on the next
        // frame.
        if(PushedButton.referenceButton.isGrabPlayer())
        {
            this.weaponSelected.pauseUpdate();
            LaserCollisionDetection.enable = false;
        }
        else
        {
            this.weaponSelected.resumeUpdate();
        }

        if (changingWeapon)
            this.changeWeapon();
    }

    public void showCartridgeBullets()
    {
        // Ammo counts use "D2", which pads to two digits: 5 shows as "05" and 120 as "120". Slot 2
        // has no case, so the text stays as bindWeaponIcon cleared it.
        switch(this.weaponSelectedID)
        {
          case 0:
            if(WeaponReference.primaryWeaponReference != null)
            {
                this.actualBullets.text = WeaponReference.primaryWeaponReference.getMunicaoAtual().ToString("D2");
                this.remainderBullets.text = WeaponReference.primaryWeaponReference.getMunicaoReserva().ToString("D2");
            }
            break;
          case 1:
              this.actualBullets.text = WeaponReference.secondWeaponReference.getMunicaoAtual().ToString("D2");

              // A Beretta shows "--" instead of its reserve count.
              if(WeaponReference.secondWeaponReference.weaponName != WEAPON_NAMES.Beretta)
              {
                  this.remainderBullets.text = WeaponReference.secondWeaponReference.getMunicaoReserva().ToString("D2");
              }
              else
              {
                  this.remainderBullets.text = "--";
              }

            break;
        }

    }

    public void shot(float power)
    {
        this.weaponSelected.shot(power);
    }

    public void notShot()
    {
        this.weaponSelected.notShot();
    }

    public void addMunicao(int valor)
    {
        this.weaponSelected.addCartridge(valor);
        showCartridgeBullets();
    }

    /// <summary>
    /// Returns 0 when the weapon's addCartridge returned true, 1 when it returned false, and 2 when
    /// there is no primary weapon; the HUD is refreshed in every case.
    /// </summary>
    public sbyte addCartridgePrimary(int countCartridge)
    {
        sbyte isFull = 1;
        if(WeaponReference.primaryWeaponReference != null)
        {
            if(WeaponReference.primaryWeaponReference.addCartridge(countCartridge))
            {
                isFull = 0;
            }
        }
        else
        {
            isFull = 2;
        }

        showCartridgeBullets();

        return isFull;
    }

    /// <summary>
    /// Uses the same 0, 1 and 2 codes as addCartridgePrimary, applied to the secondary slot.
    /// </summary>
    public sbyte addCartridgeSecundary(int countCartridge)
    {
        sbyte isFull = 1;
        if(WeaponReference.secondWeaponReference != null)
        {
            if(WeaponReference.secondWeaponReference.addCartridge(countCartridge))
            {
                isFull = 0;
            }
        }
        else
        {
            isFull = 2;
        }

        showCartridgeBullets();

        return isFull;
    }

    /// <summary>
    /// Returns the weapon's own addBullets result, or false when the slot is empty.
    /// </summary>
    public bool addBulletsPrimary(int countBullets)
    {
        bool isFull = false;
        if(WeaponReference.primaryWeaponReference != null)
        {
            isFull = WeaponReference.primaryWeaponReference.addBullets(countBullets);
        }

        showCartridgeBullets();

        return isFull;
    }

    public bool addBulletsSecondary(int countBullets)
    {
        bool isFull = false;
        if(WeaponReference.secondWeaponReference != null)
        {
            isFull = WeaponReference.secondWeaponReference.addBullets(countBullets);
        }

        showCartridgeBullets();

        return isFull;
    }

    public bool isEmptySecondaryWeapon()
    {

        // A weapon counts as empty when loaded plus reserve ammo is zero or less; a missing weapon
        // also counts as empty.
        if (WeaponReference.secondWeaponReference != null)
        {
            return (WeaponReference.secondWeaponReference.getMunicaoAtual() + WeaponReference.secondWeaponReference.getMunicaoReserva()) <= 0;
        }
        return true;

    }

    public bool isEmptyPrimaryWeapon()
    {

        if (WeaponReference.primaryWeaponReference != null)
        {
            return (WeaponReference.primaryWeaponReference.getMunicaoAtual() + WeaponReference.primaryWeaponReference.getMunicaoReserva()) <= 0;
        }

        return true;

    }

    /// <summary>
    /// Two-phase switch. The first call stops the current weapon's animation and cross-fades into
    /// its change animation. Later calls, made by Update while changingWeapon is set, wait until
    /// that animation stops playing, then stop the pose animation and swap to the slot in
    /// weaponSelectedID. The animation names in both phases come from weaponSelected, which is
    /// still the outgoing weapon.
    /// </summary>
    public void changeWeapon()
    {
        if (changingWeapon)
        {
            //caso a animaao de troca de arma terminar
            if (!personAnimation.IsPlaying(this.weaponSelected.getAnimationChangingWeapon()))
            {
                changingWeapon = false;
                //para a animao da arma selecionada anteriormente
                personAnimation.Stop(this.weaponSelected.getAnimationPose());
                this.showSelectedWeapon();
                MovementListener.reloadedGun = false;
            }

            return;
        }
        else
        {
            changingWeapon = true;
            //para a animao da arma selecionada anteriormente
            this.personAnimation.Stop(this.weaponSelected.getAnimation());
            this.personAnimation.CrossFade(this.weaponSelected.getAnimationChangingWeapon());
        }
    }

    /// <summary>
    /// Cycles 0 to 1 to 2, then back to 0, or to 1 when there is no primary weapon. Nothing is
    /// cycled while the player is grabbed or the scene is paused, yet bindWeaponIcon still runs and
    /// redraws the current icon.
    /// </summary>
    public void changeCurrentWeapon(AudioSource audioClick)
    {
        if(!PushedButton.referenceButton.isGrabPlayer() && !SceneController.instance.isPaused())
        {
            audioClick.Play();

            this.makeReloadRotation();

            switch (this.weaponSelectedID)
            {
              case 0:
                this.weaponSelectedID = 1;
              break;
              case 1:
                this.weaponSelectedID = 2;
              break;
              case 2:
                if(WeaponReference.primaryWeaponReference != null)
                    this.weaponSelectedID = 0;
                else
                    this.weaponSelectedID = 1;
              break;
            }

            this.changeWeapon();
        }

        this.bindWeaponIcon(false);
    }

    public void makeReloadRotation()
    {
        // A z angle of 0 means no spin is in progress on this button; rotateReload returns the
        // angle to zero when it finishes.
        if(ActionButtonsHandler.instance.reload.localEulerAngles.z == 0)
        {
            StartCoroutine(rotateReload(ActionButtonsHandler.instance.reload,1500.0f));
        }
    }

    /// <summary>
    /// Turns the element by velocity degrees per second until it completes a full turn, then snaps
    /// it back to zero. At 1500 a turn takes about 0.24 s; at 360 it takes about one second.
    /// </summary>
    IEnumerator rotateReload(RectTransform r,float velocity)
    {
        RectTransform rect = r;
        float rot = 0;

        while(rot < 360)
        {
            rot += velocity * Time.deltaTime;
            rect.localEulerAngles = new Vector3(0,0,-rot);
            yield return null;
        }

        rect.localEulerAngles = Vector3.zero;

        yield return null;
    }

    private void showSelectedWeapon()
    {
        switch(this.weaponSelectedID)
        {
          case 0:
               this.changeToPrimary();
            break;
          case 1:
               this.changeToSecundary();
            break;
          case 2:
               this.changeToWhite();
            break;

        }

    }

    /// <summary>
    /// Does nothing without a primary weapon. The old weapon is paused before weaponSelected is
    /// reassigned, so only the new one keeps updating.
    /// </summary>
    private void changeToPrimary()
    {
        if(WeaponReference.primaryWeaponReference != null)
        {
            this.hideWeapon(1);
            this.hideWeapon(2);
            this.showWeapon(0);
            this.weaponSelectedID = 0;
            this.weaponSelected.pauseUpdate();
            this.weaponSelected = WeaponReference.primaryWeaponReference;
            this.weaponSelected.resumeUpdate();
        }
    }

    private void changeToSecundary()
    {
        this.hideWeapon(0);
        this.hideWeapon(2);
        this.showWeapon(1);

        this.weaponSelectedID = 1;
        this.weaponSelected.pauseUpdate();
        this.weaponSelected = WeaponReference.secondWeaponReference;
        this.weaponSelected.resumeUpdate();

    }

    private void changeToWhite()
    {
        this.hideWeapon(0);
        this.hideWeapon(1);
        this.showWeapon(2);

        this.weaponSelectedID = 2;
        this.weaponSelected.pauseUpdate();
        this.weaponSelected = WeaponReference.whiteWeaponReference;
        this.weaponSelected.resumeUpdate();
    }

    /// <summary>
    /// Returns null for any index other than 0, 1 or 2.
    /// </summary>
    public string getNameAnimationWeapon()
    {
        switch(this.weaponSelectedID)
        {
            case 0:
                return WeaponReference.primaryWeaponReference.getAnimation();
            case 1:
                return WeaponReference.secondWeaponReference.getAnimation();
            case 2:
                return WeaponReference.whiteWeaponReference.getAnimation();
        }


        return null;
    }

    private void showWeapon(int weapon)
    {
        if(weapon == 0)
        {
            WeaponReference.primaryWeapon.SetActive(true);
        }
        else if( weapon == 1 )
        {
            WeaponReference.secundaryWeapon.SetActive(true);
        }
        else
        {
            WeaponReference.whiteWeapon.SetActive(true);
        }

    }

    private void hideWeapon(int weapon)
    {
        // Hiding slot 0 is skipped when there is no primary weapon reference.
        if(weapon == 0)
        {
            if(WeaponReference.primaryWeaponReference != null)
            {
                WeaponReference.primaryWeapon.SetActive(false);
            }
        }
        else if( weapon == 1 )
        {
            WeaponReference.secundaryWeapon.SetActive(false);
        }
        else
        {
            WeaponReference.whiteWeapon.SetActive(false);
        }
    }

    public bool getStateChangingWeapon()
    {
        return this.changingWeapon;
    }

    public string getAnimationIdleCurrentWeapon()
    {
        return this.weaponSelected.getAnimationIdle();
    }

    public bool getStateShotCurrentWeapon()
    {
        return this.weaponSelected.getShotState();
    }

    /// <summary>
    /// For slots 0 and 1, the reload button is shown again only after a real switch and only when
    /// infinite ammo is off. Slot 2 clears the ammo text and always hides the button. The final
    /// showCartridgeBullets call refills the counters for slots 0 and 1.
    /// </summary>
    void bindWeaponIcon(bool isStart)
    {
        switch (weaponSelectedID)
        {
          case 0:
            this.weaponIconImage.enabled = true;
            this.weaponIconImage.sprite = primaryWeaponIcon;
            this.separatorBullets.text = "/";
            if(!isStart && !SceneController.instance.stats.hasInfinityBullets())
            {
                ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(true);
            }
            break;
          case 1:
            this.weaponIconImage.enabled = true;
            this.weaponIconImage.sprite = secondaryWeaponIcon;
            this.separatorBullets.text = "/";
            if(!isStart && !SceneController.instance.stats.hasInfinityBullets())
            {
                ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(true);
            }
            break;
          case 2:
            this.weaponIconImage.enabled = true;
            this.weaponIconImage.sprite = whiteWeaponIcon;
            this.separatorBullets.text = string.Empty;
            this.actualBullets.text = string.Empty;
            this.remainderBullets.text = string.Empty;
            ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(false);
            break;
        }

        this.showCartridgeBullets();
    }
    public int getSelectedWeapon()
    {
        return this.weaponSelectedID;
    }

    public void hideCartridgeInfo()
    {
        this.actualBullets.gameObject.SetActive(false);
        this.remainderBullets.gameObject.SetActive(false);
        this.separatorBullets.gameObject.SetActive(false);
    }

    public void showCartridgeInfo()
    {
      this.actualBullets.gameObject.SetActive(true);
      this.remainderBullets.gameObject.SetActive(true);
      this.separatorBullets.gameObject.SetActive(true);
    }

    public void reloadWeapon()
    {
		// The reload button spins once at 360 degrees per second only when the weapon allows
		// reloading and its reloadWeapon returns true. Slot 2 has no case, so the whiteWeapon slot
		// is never reloaded here.
		switch(this.weaponSelectedID)
		{
		  case 0:
				if(WeaponReference.primaryWeaponReference != null && WeaponReference.primaryWeaponReference.getPodeRecarregar())
				{
				    if(WeaponReference.primaryWeaponReference.reloadWeapon())
				    {
				        StartCoroutine(this.rotateReload(ActionButtonsHandler.instance.reloadGun,360.0f));
				    }
				}
		    break;
		  case 1:
				if(WeaponReference.secondWeaponReference.getPodeRecarregar())
				{
				    if(WeaponReference.secondWeaponReference.reloadWeapon())
				    {
				        StartCoroutine(this.rotateReload(ActionButtonsHandler.instance.reloadGun,360.0f));
				    }
				}
			break;
		}
    }

}
