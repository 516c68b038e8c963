/*
 * Builds the store menu entries for four white weapons and three consumable items. Each class
 * turns profile and price data into a StoreFormat.StoreFormatMenu of texts and button types, and
 * answers button presses and dialog results. The weapon classes read a per-weapon info object from
 * StoreBuySystem. The item classes look the item up by name in the user profile's item dictionary.
 * Every state-changing path calls initialize again, hands the new format to StoreSystemController,
 * and then saves through SGBD, so the menu shown and the saved data follow the same change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GALRORAProfile;

namespace StoreManager
{
    /// <summary>
    /// Store entry for the Espada weapon, a one-time purchase that can then be equipped and
    /// upgraded. The weaponInformation and format fields it fills are inherited, and both are
    /// replaced on each initialize call.
    /// </summary>
    public class Espada_StoreObjectManager : StoreObjectManager
    {
        /// <summary>
        /// The weapon name goes to the base constructor, and initialize runs at once, so
        /// weaponInformation and format are set before any button handler can be called.
        /// </summary>
        public Espada_StoreObjectManager() : base(WEAPON_NAMES.Espada)
        {
            initialize();
        }

        /// <summary>
        /// Rebuilds the whole menu from current data rather than patching the old format. This lets
        /// the same method serve the constructor, getFormat and every refresh after a purchase or
        /// equip.
        /// </summary>
        public override void initialize()
        {
            // The info object is fetched again on every call, so the bought and equipped checks
            // below see the latest purchase state, not a copy held from construction.
            weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Espada);
            // Math.Round here uses the default to-even midpoint rule, so a damage of 12.5 shows as
            // 12 and 13.5 as 14.
            string damageMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
            string shotHitsMenu = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

            format = new StoreFormat.StoreFormatMenu();
            // Only the first and last of the six info slots carry text, damage and shots per
            // minute. The four middle slots get DEACTIVATE_TEXT.
            format.setInfoTexts(damageMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, shotHitsMenu);

            // The third 3D text shows either the translated "Purchased" term or the price, so an
            // owned weapon no longer displays a cost.
            if (weaponInformation.itBought())
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            else
            {
                // The "N" format is culture-dependent. A price of 1500 becomes "1,500.00" under an
                // en-US culture.
                string ammoMen = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            }

            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Espada));
            // Layout rule: an unbought weapon offers only Buy. A bought one offers Upgrades in the
            // centre, and Equipe on the left unless it is already equipped.
            if (!weaponInformation.itBought())
            {
                format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            else
            {
                if (isEquipped())
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                else
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Equipe);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Upgrades);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            // The equipped tag follows the same isEquipped result used for the left button, so the
            // two cannot disagree within one build.
            format.setEnabledEquippedTag(isEquipped());
        }

        /// <summary>
        /// Handles results from dialogs this entry opened. A Confirmation dialog comes from
        /// leftButtonAction, and a More_Gold dialog is opened through showMoreGoldDialog. Any other
        /// dialog type only reaches the save at the end.
        /// </summary>
        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                {
                    // The purchase is charged against the profile returned by UserProfilerLoader.
                    // The returned flag says whether it went through.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Espada, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
                    // The price and the purchase outcome go to the inherited showMoreGoldDialog,
                    // which is where a More_Gold dialog can be raised and later answered in this
                    // same method.
                    showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), boughtWithSucess);
                    // Rebuilding after the purchase attempt is what switches the buttons from Buy
                    // to Equipe and Upgrades. setFormat then pushes that new format to the
                    // controller.
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                // Only the first button leads to the gold shop. Every other choice just closes the
                // dialog.
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            // The save runs after either branch, including a declined confirmation.
            SGBD.saveData();
        }

        /// <summary>
        /// Rebuilds before returning, so a caller always gets a format matching the current
        /// purchase and equip state, even if another entry changed it meanwhile.
        /// </summary>
        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        /// <summary>
        /// For an owned weapon the press equips at once. Otherwise it only opens a confirmation,
        /// and the actual buy happens later in onClick when that dialog reports BUTTON_1.
        /// </summary>
        public override void leftButtonAction()
        {
            if (weaponInformation.itBought())
                StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Espada);
            else
                showConfirmationDialog();
            // The refresh and save run in both branches. After an equip they move the left button
            // to None and turn the equipped tag on.
            initialize();
            StoreSystemController.instance.setFormat(format);
            SGBD.saveData();
        }

        public override void centerButtonAction()
        {
            // Hands the current weaponInformation, with the store's category controller, to the
            // upgrade screen. This button is only laid out for bought weapons.
            UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
        }

        /// <summary>
        /// The right button is always set to None in initialize, so this handler does nothing.
        /// </summary>
        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// True only when the weapon is bought and its data reports it equipped. The purchase check
        /// runs first, so getData is consulted only for bought weapons.
        /// </summary>
        public override bool isEquipped()
        {
            if (weaponInformation.itBought())
            {
                if (weaponInformation.getData().isEquippedWeapon())
                    return true;
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Store entry for the baseball bat. Its build, dialog and button flow matches
    /// Espada_StoreObjectManager, with WEAPON_NAMES.Bastao_Baseball used for lookup, purchase and
    /// equip.
    /// </summary>
    public class Bastao_StoreObjectManager : StoreObjectManager
    {
        public Bastao_StoreObjectManager() : base(WEAPON_NAMES.Bastao_Baseball)
        {
            initialize();
        }

        public override void initialize()
        {
            // The weapon key passed here must match the one given to the base constructor and to
            // buyWeapon and equipWeapon below, or the menu would describe a different weapon from
            // the one bought.
            weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Bastao_Baseball);
            string damageMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
            string shotHitsMenu = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

            format = new StoreFormat.StoreFormatMenu();
            format.setInfoTexts(damageMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, shotHitsMenu);

            if (weaponInformation.itBought())
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            else
            {
                string ammoMen = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            }

            // The display name comes from its own translation term,
            // TRANSLATABLE_TERMS.Bastao_baiseball, used as it stands.
            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bastao_baiseball));
            if (!weaponInformation.itBought())
            {
                format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            else
            {
                if (isEquipped())
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                else
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Equipe);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Upgrades);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            format.setEnabledEquippedTag(isEquipped());
        }

        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                {
                    // Bought as WEAPON_TYPE.White, the same type the other three weapon entries
                    // here pass.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Bastao_Baseball, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
                    showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), boughtWithSucess);
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            SGBD.saveData();
        }

        /// <summary>
        /// A fresh build on each call. The returned object is a new instance, so any format held by
        /// the caller from earlier is not updated in place.
        /// </summary>
        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        /// <summary>
        /// The Equipe path calls equipWeapon for this bat only. Whether other weapons are
        /// unequipped is decided inside StoreBuySystem, and this entry sees it on its next
        /// initialize.
        /// </summary>
        public override void leftButtonAction()
        {
            if (weaponInformation.itBought())
                StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Bastao_Baseball);
            else
                showConfirmationDialog();
            initialize();
            StoreSystemController.instance.setFormat(format);
            SGBD.saveData();
        }

        public override void centerButtonAction()
        {
            UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
        }

        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// The equipped state comes from the weapon data, so the tag and the left button reflect it
        /// after any rebuild.
        /// </summary>
        public override bool isEquipped()
        {
            if (weaponInformation.itBought())
            {
                if (weaponInformation.getData().isEquippedWeapon())
                    return true;
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Store entry for the spiked baseball bat. It follows the same buy-then-equip flow as the
    /// other weapon entries, keyed by WEAPON_NAMES.Bastao_Baseball_Espinhos.
    /// </summary>
    public class Bastao_Espinhos_StoreObjectManager : StoreObjectManager
    {
        public Bastao_Espinhos_StoreObjectManager() : base(WEAPON_NAMES.Bastao_Baseball_Espinhos)
        {
            initialize();
        }

        public override void initialize()
        {
            // The info object found here feeds damage, shots per minute, price, the bought and
            // equipped checks, and the upgrade owner passed in centerButtonAction.
            weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Bastao_Baseball_Espinhos);
            string damageMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
            string shotHitsMenu = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

            format = new StoreFormat.StoreFormatMenu();
            format.setInfoTexts(damageMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, shotHitsMenu);

            if (weaponInformation.itBought())
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            else
            {
                string ammoMen = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            }

            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bastao_baiseball_Espinhos));
            if (!weaponInformation.itBought())
            {
                format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            else
            {
                if (isEquipped())
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                else
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Equipe);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Upgrades);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            format.setEnabledEquippedTag(isEquipped());
        }

        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                {
                    // If the player lacks gold, the returned flag is what lets showMoreGoldDialog
                    // on the next line react. The menu is rebuilt either way, so it stays on Buy
                    // after a failed attempt.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Bastao_Baseball_Espinhos, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
                    showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), boughtWithSucess);
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            SGBD.saveData();
        }

        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        /// <summary>
        /// The left button shows Buy while unbought and Equipe once bought, so one handler serves
        /// both by re-checking itBought at press time.
        /// </summary>
        public override void leftButtonAction()
        {
            if (weaponInformation.itBought())
                StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Bastao_Baseball_Espinhos);
            else
                showConfirmationDialog();
            initialize();
            StoreSystemController.instance.setFormat(format);
            SGBD.saveData();
        }

        public override void centerButtonAction()
        {
            UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
        }

        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// An unbought weapon always reports false, which keeps the equipped tag hidden and the Buy
        /// layout in place.
        /// </summary>
        public override bool isEquipped()
        {
            if (weaponInformation.itBought())
            {
                if (weaponInformation.getData().isEquippedWeapon())
                    return true;
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Store entry for the golf club, using WEAPON_NAMES.Taco_Golfe throughout. Otherwise its build
    /// and handlers match the other weapon entries.
    /// </summary>
    public class Taco_StoreObjectManager : StoreObjectManager
    {
        public Taco_StoreObjectManager() : base(WEAPON_NAMES.Taco_Golfe)
        {
            initialize();
        }

        public override void initialize()
        {
            // Reloading here keeps the price text and the Purchased label in step with
            // StoreBuySystem after a buy made through onClick.
            weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Taco_Golfe);
            string damageMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
            string shotHitsMenu = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

            format = new StoreFormat.StoreFormatMenu();
            format.setInfoTexts(damageMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, shotHitsMenu);

            if (weaponInformation.itBought())
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            else
            {
                string ammoMen = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
                format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            }

            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Taco_golfe));
            if (!weaponInformation.itBought())
            {
                format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            else
            {
                if (isEquipped())
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
                else
                    format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Equipe);
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Upgrades);
                format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            }
            format.setEnabledEquippedTag(isEquipped());
        }

        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                {
                    // After BUTTON_1 the order matters: buy, report the outcome, rebuild, push the
                    // format, then close. Closing first would leave the store showing the old Buy
                    // layout until the next getFormat.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Taco_Golfe, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
                    showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), boughtWithSucess);
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            SGBD.saveData();
        }

        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        /// <summary>
        /// Each press ends in SGBD.saveData, including the one that only opens the confirmation
        /// dialog.
        /// </summary>
        public override void leftButtonAction()
        {
            if (weaponInformation.itBought())
                StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Taco_Golfe);
            else
                showConfirmationDialog();
            initialize();
            StoreSystemController.instance.setFormat(format);
            SGBD.saveData();
        }

        public override void centerButtonAction()
        {
            UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
        }

        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// The result depends on both the purchase state and the weapon data's equipped flag, in
        /// that order.
        /// </summary>
        public override bool isEquipped()
        {
            if (weaponInformation.itBought())
            {
                if (weaponInformation.getData().isEquippedWeapon())
                    return true;
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Store entry for the Remedio consumable. Unlike the weapons, it can be bought in any amount
    /// and used from the store, and its state lives in the user profile's item dictionary.
    /// </summary>
    public class Remedio_StoreObjectManager : StoreObjectManager
    {
        /// <summary>
        /// No weapon name goes to the base here. The item field, on which all price lookups depend,
        /// is set inside initialize, which the constructor runs first.
        /// </summary>
        public Remedio_StoreObjectManager()
        {
            initialize();
        }

        /// <summary>
        /// Buy is always offered, since the item can be bought repeatedly. Use appears only when
        /// the profile already has an entry for the item.
        /// </summary>
        public override void initialize()
        {
            item = StoreObjectController.ObjectType.Remedio;
            // The info line pairs the translated Bonus label with a fixed translated bonus
            // description, not a value computed from data.
            string effectMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Remedio_Bonus);

            format = new StoreFormat.StoreFormatMenu();
            // Only the first info slot is used. The other five get DEACTIVATE_TEXT.
            format.setInfoTexts(effectMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
            string ammoMen = ITEMS_INFORMATION.GET_ITEM_PRICE(item).ToString("N");
            // The first 3D slot shows the owned count from getCountItem, such as "3 x", and the
            // third shows the unit price formatted with "N".
            format.set3DTexts(getCountItem(), StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Remedio));

            format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);

            if (isExists())
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Use);
            else
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
        }

        /// <summary>
        /// The purchase dialog here is Purchase_Amount, opened by showAmountDialog in
        /// leftButtonAction. Its button to act on is GameDialogButton.Buy rather than BUTTON_1.
        /// </summary>
        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            if (who.whoIAM() == DIALOG_TYPE.Purchase_Amount)
            {
                if (clicked == GameDialogButton.Buy)
                {
                    // operationReturn carries the amount chosen in the dialog. It goes to
                    // buyUniqueUseItem together with the unit price, so the total cost is worked
                    // out inside StoreBuySystem.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyUniqueUseItem(StoreObjectController.ObjectType.Remedio, UserProfilerLoader.instance.getUserProfile(), ITEMS_INFORMATION.GET_ITEM_PRICE(item), operationReturn);
                    // Only the unit price reaches showMoreGoldDialog, not price times amount.
                    showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE(item), boughtWithSucess);
                    // Rebuilding after the purchase updates the "N x" count and can turn on the
                    // Use button once the item first enters the profile.
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            // Saved after every dialog result, including a cancelled amount dialog.
            SGBD.saveData();
        }

        /// <summary>
        /// Rebuilds on each request, so counts changed by purchases or uses elsewhere show up here.
        /// </summary>
        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        /// <summary>
        /// The left button never buys directly. It opens an amount picker, and the purchase itself
        /// happens in onClick.
        /// </summary>
        public override void leftButtonAction()
        {
            string hintToDialog = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
            // The dialog receives the unit price and the player's current gold, along with the
            // translated hint.
            showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE(item), UserProfilerLoader.instance.getUserProfile().gold, hintToDialog);
        }

        public override void centerButtonAction()
        {
            // Re-checked at press time, since the item entry may have been removed after the Use
            // button was laid out.
            if (isExists())
            {
                // After use, initialize runs again, so the count text and the Use button follow
                // whatever useUniqueItem left in the profile. This handler does not save.
                StoreBuySystem.getInstance().useUniqueItem(StoreObjectController.ObjectType.Remedio, UserProfilerLoader.instance.getUserProfile());
                initialize();
                StoreSystemController.instance.setFormat(format);
            }
        }

        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// True only when the profile has an entry for the item and that entry's enabled flag is
        /// set. The &amp;&amp; short-circuits, so the indexer never runs for a missing key.
        /// </summary>
        public override bool isEquipped()
        {
            UserProfile userProfiler = UserProfilerLoader.instance.getUserProfile();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Remedio);
            Dictionary<string, UserItem> items = userProfiler.getItemsSearcher();

            if (items.ContainsKey(indfItem) && items[indfItem].enabled)
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Presence of the dictionary key alone decides this, whatever the stored count is. An
        /// entry with count 0 would still show Use.
        /// </summary>
        private bool isExists()
        {
            UserProfile userProfiler = UserProfilerLoader.instance.getUserProfile();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Remedio);
            Dictionary<string, UserItem> items = userProfiler.getItemsSearcher();

            if (items.ContainsKey(indfItem))
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the owned count followed by " x", for example 2 becomes "2 x". When the profile
        /// has no entry it returns DEACTIVATE_TEXT.
        /// </summary>
        private string getCountItem()
        {
            UserProfile user = UserProfilerLoader.instance.getUserProfile();
            Dictionary<string, UserItem> items = user.getItemsSearcher();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Remedio);

            string count = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
            if (items.ContainsKey(indfItem))
            {
                count = items[indfItem].count.ToString() + " x";
            }
            return count;
        }
    }

    /// <summary>
    /// Store entry for the Kit_Socorros consumable. It has the same amount-based buy and use flow
    /// as Remedio_StoreObjectManager, with every lookup keyed by
    /// StoreObjectController.ObjectType.Kit_Socorros.
    /// </summary>
    public class Kit_Socorros_StoreObjectManager : StoreObjectManager
    {
        /// <summary>
        /// initialize must run before any handler, because it sets the item field that
        /// GET_ITEM_PRICE reads in leftButtonAction and onClick.
        /// </summary>
        public Kit_Socorros_StoreObjectManager()
        {
            initialize();
        }

        public override void initialize()
        {
            // The item field is reassigned on every rebuild. The value never changes, so later
            // price lookups always use this kit's price.
            item = StoreObjectController.ObjectType.Kit_Socorros;
            string effectMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kit_Socorros_Bonus);

            format = new StoreFormat.StoreFormatMenu();
            format.setInfoTexts(effectMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
            string ammoMen = ITEMS_INFORMATION.GET_ITEM_PRICE(item).ToString("N");
            // The count text comes from the profile at build time, so it shows the amount owned at
            // the moment the format was made.
            format.set3DTexts(getCountItem(), StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kit_Socorros));

            format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);

            // Use is offered only once an entry for the kit exists in the profile.
            if (isExists())
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Use);
            else
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
        }

        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            // Only Purchase_Amount and More_Gold results are acted on. A Buy press spends the
            // amount the player picked.
            if (who.whoIAM() == DIALOG_TYPE.Purchase_Amount)
            {
                if (clicked == GameDialogButton.Buy)
                {
                    // The same type key is used for the purchase and for the profile lookups, so a
                    // bought kit is found by isExists and getCountItem on the next rebuild.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyUniqueUseItem(StoreObjectController.ObjectType.Kit_Socorros, UserProfilerLoader.instance.getUserProfile(), ITEMS_INFORMATION.GET_ITEM_PRICE(item), operationReturn);
                    showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE(item), boughtWithSucess);
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            SGBD.saveData();
        }

        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        /// <summary>
        /// Opens the amount picker. Affordability is left to the dialog and to buyUniqueUseItem.
        /// </summary>
        public override void leftButtonAction()
        {
            string hintToDialog = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
            showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE(item), UserProfilerLoader.instance.getUserProfile().gold, hintToDialog);
        }

        /// <summary>
        /// Does nothing when the profile has no entry. The format is only rebuilt and pushed when
        /// the item was actually used.
        /// </summary>
        public override void centerButtonAction()
        {
            if (isExists())
            {
                StoreBuySystem.getInstance().useUniqueItem(StoreObjectController.ObjectType.Kit_Socorros, UserProfilerLoader.instance.getUserProfile());
                initialize();
                StoreSystemController.instance.setFormat(format);
            }
        }

        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// Requires both the key and the entry's enabled flag to be present, so a kit that is owned
        /// but not enabled reports false.
        /// </summary>
        public override bool isEquipped()
        {
            UserProfile userProfiler = UserProfilerLoader.instance.getUserProfile();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Kit_Socorros);
            Dictionary<string, UserItem> items = userProfiler.getItemsSearcher();

            if (items.ContainsKey(indfItem) && items[indfItem].enabled)
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Used both to decide the centre button layout and to guard centerButtonAction.
        /// </summary>
        private bool isExists()
        {
            UserProfile userProfiler = UserProfilerLoader.instance.getUserProfile();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Kit_Socorros);
            Dictionary<string, UserItem> items = userProfiler.getItemsSearcher();

            if (items.ContainsKey(indfItem))
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// The lookup key is built with ITEM_STORE_INFO.GET_ACTION_ITEM_NAME, the same helper
        /// isExists and isEquipped use, so the three always query the same entry.
        /// </summary>
        private string getCountItem()
        {
            UserProfile user = UserProfilerLoader.instance.getUserProfile();
            Dictionary<string, UserItem> items = user.getItemsSearcher();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Kit_Socorros);

            string count = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
            if (items.ContainsKey(indfItem))
            {
                // Formats the stored count, for example 5 becomes "5 x".
                count = items[indfItem].count.ToString() + " x";
            }
            return count;
        }
    }

    /// <summary>
    /// Store entry for the Desfibrilador consumable, using the same buy-by-amount and
    /// use-from-store flow as the other two item entries.
    /// </summary>
    public class Desfibrilador_StoreObjectManager : StoreObjectManager
    {
        public Desfibrilador_StoreObjectManager()
        {
            initialize();
        }

        public override void initialize()
        {
            // The item type set here drives the displayed price and the price passed to the
            // purchase.
            item = StoreObjectController.ObjectType.Desfibrilador;
            string effectMen = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Desfibrilador_Bonus);

            format = new StoreFormat.StoreFormatMenu();
            // A single bonus line fills the first info slot. The rest stay deactivated.
            format.setInfoTexts(effectMen, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
            string ammoMen = ITEMS_INFORMATION.GET_ITEM_PRICE(item).ToString("N");
            format.set3DTexts(getCountItem(), StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, ammoMen);
            format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Desfibrilador));

            format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);

            if (isExists())
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Use);
            else
                format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
            format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
        }

        public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
        {
            // A result from any other dialog type changes nothing but still reaches the save
            // below.
            if (who.whoIAM() == DIALOG_TYPE.Purchase_Amount)
            {
                if (clicked == GameDialogButton.Buy)
                {
                    // A failed purchase still leads to a rebuild and a format push, so the menu
                    // shows the unchanged count.
                    bool boughtWithSucess = StoreBuySystem.getInstance().buyUniqueUseItem(StoreObjectController.ObjectType.Desfibrilador, UserProfilerLoader.instance.getUserProfile(), ITEMS_INFORMATION.GET_ITEM_PRICE(item), operationReturn);
                    showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE(item), boughtWithSucess);
                    initialize();
                    StoreSystemController.instance.setFormat(format);
                    who.close();
                }
                else
                    who.close();
            }

            else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
            {
                if (clicked == GameDialogButton.BUTTON_1)
                    goToBuyGold();
                who.close();
            }
            // Saving here covers purchases made through the amount dialog. The Use path in
            // centerButtonAction does not save.
            SGBD.saveData();
        }

        public override StoreFormat.StoreFormatMenu getFormat()
        {
            initialize();
            return format;
        }

        public override void leftButtonAction()
        {
            string hintToDialog = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
            // The current gold is read fresh at press time, so the picker reflects any earlier
            // purchases.
            showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE(item), UserProfilerLoader.instance.getUserProfile().gold, hintToDialog);
        }

        public override void centerButtonAction()
        {
            // The guard repeats the check initialize used for the Use button, in case the profile
            // changed since the format was built.
            if (isExists())
            {
                StoreBuySystem.getInstance().useUniqueItem(StoreObjectController.ObjectType.Desfibrilador, UserProfilerLoader.instance.getUserProfile());
                initialize();
                StoreSystemController.instance.setFormat(format);
            }
        }

        public override void rightButtonAction()
        {

        }

        /// <summary>
        /// Reports whether the defibrillator's profile entry exists and is enabled. Without an
        /// entry the result is false.
        /// </summary>
        public override bool isEquipped()
        {
            UserProfile userProfiler = UserProfilerLoader.instance.getUserProfile();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Desfibrilador);
            Dictionary<string, UserItem> items = userProfiler.getItemsSearcher();

            // The key check must come first, because reading items[indfItem] for an absent key
            // would throw.
            if (items.ContainsKey(indfItem) && items[indfItem].enabled)
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// True whenever the profile dictionary holds the item's key, whatever count or enabled
        /// value that entry has.
        /// </summary>
        private bool isExists()
        {
            UserProfile userProfiler = UserProfilerLoader.instance.getUserProfile();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Desfibrilador);
            Dictionary<string, UserItem> items = userProfiler.getItemsSearcher();

            if (items.ContainsKey(indfItem))
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the first 3D text. With no entry the slot gets DEACTIVATE_TEXT instead of a zero
        /// count.
        /// </summary>
        private string getCountItem()
        {
            UserProfile user = UserProfilerLoader.instance.getUserProfile();
            Dictionary<string, UserItem> items = user.getItemsSearcher();
            string indfItem = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Desfibrilador);

            string count = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
            if (items.ContainsKey(indfItem))
            {
                // An owned count of 1 becomes "1 x".
                count = items[indfItem].count.ToString() + " x";
            }
            return count;
        }
    }
}
