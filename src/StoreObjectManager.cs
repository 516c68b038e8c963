/*
 * Base class for the store entry managers. Each subclass builds a StoreFormatMenu for its object,
 * handles the left, center and right store buttons, and answers the dialogs it opens, because the
 * manager itself is the GameDialogListener passed to DIALOG_BOX. The protected helpers open the
 * confirmation, amount and more-gold dialogs with translated texts and set
 * SceneLoadFunctions.existDialog. goToBuyGold hands control to the gold store. GET_MANAGER is the
 * factory that turns a store object type into a new manager instance on every call.
 */
using StoreFormat;
public abstract class StoreObjectManager : GameDialogListener {

	/// <summary>
	/// Cap on magazines per weapon. Subclasses subtract the magazines already held from it to bound
	/// the amount dialog.
	/// </summary>
	public static readonly sbyte CARTRIDGE_LIMIT = 20;

	/// <summary>
	/// Stays null until a subclass's initialize assigns it.
	/// </summary>
	protected StoreFormatMenu format;
	/// <summary>
	/// Store and weapon data for the weapon this manager sells. It is null for managers built with
	/// the parameterless constructor.
	/// </summary>
	protected StoreWeaponInformation weaponInformation;
	
	protected StoreObjectController.ObjectType item;


	/// <summary>
	/// Leaves weaponInformation and format null, so getPossibleUpgrades returns null for such
	/// managers.
	/// </summary>
	public StoreObjectManager(){
		format = null;
		weaponInformation = null;
	}

	/// <summary>
	/// Loads weaponInformation from StoreBuySystem before the subclass constructor body runs, so a
	/// subclass can already use it there.
	/// </summary>
	public StoreObjectManager(WEAPON_NAMES name){
		weaponInformation = StoreBuySystem.getInstance().getInfo(name);
	}


	/// <summary>
	/// Returns the whole StoreWeaponInformation object, not a list of upgrades.
	/// </summary>
	public StoreWeaponInformation getPossibleUpgrades(){return weaponInformation;}

	/// <summary>
	/// Must rebuild format from the current state. The M4 manager calls it again after every
	/// purchase or equip so the menu reflects the change.
	/// </summary>
	public abstract void initialize ();
	
	/// <summary>
	/// Expected to return an up-to-date format; the M4 manager calls initialize before returning
	/// it.
	/// </summary>
	public abstract StoreFormatMenu getFormat ();
	
	/// <summary>
	/// The button actions are called for the selected object. UpgradeCategoryController forwards
	/// its three buttons to them.
	/// </summary>
	public abstract void leftButtonAction ();
	
	public abstract void centerButtonAction ();
	
	public abstract void rightButtonAction ();
	
	/// <summary>
	/// True only when the object is owned and marked equipped. The M4 manager sets its equipped tag
	/// and its Equip button from this value.
	/// </summary>
	public abstract bool isEquipped ();
	
	/// <summary>
	/// Opens a yes/no Confirmation dialog with this manager as listener, so the answer comes back
	/// through the subclass's onClick. existDialog is set to true after each dialog these helpers
	/// open.
	/// </summary>
	protected void showConfirmationDialog(){
		GameDialogButtonConfig yes = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
		GameDialogButtonConfig no = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));

		GameDialogConfig alreadyDialog = new GameDialogConfig(yes,no,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Are_You_Sure_Item));

		DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation,alreadyDialog,this);
		SceneLoadFunctions.existDialog = true;
	}
	
	/// <summary>
	/// Receives every dialog answer. In the Purchase_Amount case, operationReturn carries the value
	/// chosen in the amount dialog.
	/// </summary>
	public abstract void onClick (GameDialog who, GameDialogButton clicked, int operationReturn);

	/// <summary>
	/// Opens a Purchase_Amount dialog titled with the given text and with no button configs,
	/// passing -1 as the limit.
	/// </summary>
	protected void showAmountDialog(float pricePiece, float totalGold, string title){
		GameDialogButtonConfig yes = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
		GameDialogButtonConfig no = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
		
		GameDialogConfig alreadyDialog = new GameDialogConfig(null,null,title);
		
		DIALOG_BOX.SHOW_AMOUNT_PURCHASE(DIALOG_TYPE.Purchase_Amount,alreadyDialog,this,pricePiece, totalGold, -1);
		SceneLoadFunctions.existDialog = true;
	}
	/// <summary>
	/// Passes the caller's limit instead of -1. The M4 manager sends CARTRIDGE_LIMIT minus the
	/// magazines already held.
	/// </summary>
	protected void showAmountDialog(float pricePiece, float totalGold, string title, sbyte limit){
		GameDialogButtonConfig yes = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
		GameDialogButtonConfig no = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
		
		GameDialogConfig alreadyDialog = new GameDialogConfig(null,null,title);
		
		DIALOG_BOX.SHOW_AMOUNT_PURCHASE(DIALOG_TYPE.Purchase_Amount,alreadyDialog,this,pricePiece, totalGold, limit);
		SceneLoadFunctions.existDialog = true;
	}
	
	/// <summary>
	/// Opens the More_Gold dialog only when the purchase did not go through and the price exceeds
	/// the player's gold. If the purchase failed but the player has enough gold, nothing is shown.
	/// </summary>
	protected void showMoreGoldDialog(float price, bool effectedPurchase){
		if(!effectedPurchase){
			// Reads gold live from the profile, so the check uses the balance left after the
			// purchase attempt.
			if(price > UserProfilerLoader.instance.getUserProfile().gold){
				
				GameDialogButtonConfig yes = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
				GameDialogButtonConfig no = new GameDialogButtonConfig(true,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));
				
				ITranslator trans = TranslatorFactory.getTranslater();
				// Shortfall shown to the player. For example, a price of 3000 with 1200 gold gives
				// 1800, written with the "N" format between the currency term and the rest of the
				// message.
				float missingValue = price - UserProfilerLoader.instance.getUserProfile().gold;
				string needMore = trans.getTerm(TRANSLATABLE_TERMS.You_Need) + " "+ trans.getTerm(TRANSLATABLE_TERMS.Cifrao) + " " + missingValue.ToString("N") + " " +  trans.getTerm(TRANSLATABLE_TERMS.Of_Money_To_Buy_This_Item) + "\n" + trans.getTerm(TRANSLATABLE_TERMS.You_Want_To_Buy_More_Money);
				
				GameDialogConfig alreadyDialog = new GameDialogConfig(yes,no,needMore);
				
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.More_Gold,alreadyDialog,this);
				SceneLoadFunctions.existDialog = true;
			}
		}
	}

	/// <summary>
	/// Called when the More_Gold dialog is answered yes.
	/// </summary>
	protected void goToBuyGold(){
		StoreMenuController.instance.RedirectsToBuyGold();
	}
	
	/// <summary>
	/// Creates a new manager on every call, so no format or other state is shared between results.
	/// Any type without a case falls back to an M4 manager.
	/// </summary>
	public static StoreObjectManager GET_MANAGER(StoreObjectController.ObjectType type){
		
		switch(type){//weapons
		case StoreObjectController.ObjectType.AK47: return new StoreManager.AK47_StoreObjectManager();
		case StoreObjectController.ObjectType.M4: return new StoreManager.M4_StoreObjectManager();
		case StoreObjectController.ObjectType.M5: return new StoreManager.M5_StoreObjectManager();
		case StoreObjectController.ObjectType.MP5: return new StoreManager.MP5_StoreObjectManager();
		case StoreObjectController.ObjectType.AUGA3: return new StoreManager.Aug_a3_StoreObjectManager();
		case StoreObjectController.ObjectType.FNFAL: return new StoreManager.FNFAL_StoreObjectManager();
		case StoreObjectController.ObjectType.G36C: return new StoreManager.G36C_StoreObjectManager();
		case StoreObjectController.ObjectType.Beretta: return new StoreManager.Beretta_StoreObjectManager();
		case StoreObjectController.ObjectType.Caracal_F: return new StoreManager.Caracal_StoreObjectManager();
		case StoreObjectController.ObjectType.Glock_G25: return new StoreManager.Glock_StoreObjectManager();
		case StoreObjectController.ObjectType.Desert_Eagle: return new StoreManager.Desert_StoreObjectManager();
		case StoreObjectController.ObjectType.Desert_Eagle_Gold: return new StoreManager.Desert_Gold_StoreObjectManager();
		case StoreObjectController.ObjectType.Revolver_Python: return new StoreManager.Revolver_StoreObjectManager();
		case StoreObjectController.ObjectType.Uzi: return new StoreManager.Uzi_StoreObjectManager();
		case StoreObjectController.ObjectType.Faca: return new StoreManager.Faca_StoreObjectManager();
		case StoreObjectController.ObjectType.Facao: return new StoreManager.Facao_StoreObjectManager();
		case StoreObjectController.ObjectType.Machado: return new StoreManager.Machado_StoreObjectManager();
		case StoreObjectController.ObjectType.Espada: return new StoreManager.Espada_StoreObjectManager();
		case StoreObjectController.ObjectType.Bastao_Baseball: return new StoreManager.Bastao_StoreObjectManager();
		case StoreObjectController.ObjectType.Bastao_Baseball_Espinhos: return new StoreManager.Bastao_Espinhos_StoreObjectManager();
		case StoreObjectController.ObjectType.Taco_Golfe: return new StoreManager.Taco_StoreObjectManager();
			
			//items
		case StoreObjectController.ObjectType.Remedio: return new StoreManager.Remedio_StoreObjectManager();
		case StoreObjectController.ObjectType.Kit_Socorros: return new StoreManager.Kit_Socorros_StoreObjectManager();
		case StoreObjectController.ObjectType.Desfibrilador: return new StoreManager.Desfibrilador_StoreObjectManager();
			
		case StoreObjectController.ObjectType.Bolsa_Pequena: return new StoreManager.Bolsa_Pequena_StoreObjectManager();
		case StoreObjectController.ObjectType.Bolsa_Grande: return new StoreManager.Bolsa_Grande_StoreObjectManager();
			
		case StoreObjectController.ObjectType.Maquina_Moeda: return new StoreManager.Maquina_Moeda_StoreObjectManager();
			
		case StoreObjectController.ObjectType.Colete_Simples: return new StoreManager.Colete_Simples_StoreObjectManager();
		case StoreObjectController.ObjectType.Colete_Robusto: return new StoreManager.Colete_Robusto_StoreObjectManager();
			
		case StoreObjectController.ObjectType.Vacina_Zumbi: return new StoreManager.Vacina_Zumbi_StoreObjectManager();
		case StoreObjectController.ObjectType.Potencializador_Arma: return new StoreManager.Potencializador_Arma_StoreObjectManager();
			
		case StoreObjectController.ObjectType.Replicador_Score: return new StoreManager.Replicador_Score_StoreObjectManager();
		case StoreObjectController.ObjectType.Super_Velocidade: return new StoreManager.Super_Velocidade_StoreObjectManager();
		case StoreObjectController.ObjectType.Construtor_Primeira: return new StoreManager.Construtor_Primeira_StoreObjectManager();
		
		case StoreObjectController.ObjectType.Gold_10000: return new StoreManager.Gold_10000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_20000: return new StoreManager.Gold_20000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_35000: return new StoreManager.Gold_35000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_50000: return new StoreManager.Gold_50000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_75000: return new StoreManager.Gold_75000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_100000: return new StoreManager.Gold_100000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_150000: return new StoreManager.Gold_150000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_200000: return new StoreManager.Gold_200000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_250000: return new StoreManager.Gold_250000_StoreObjectManager();
		case StoreObjectController.ObjectType.Gold_500000: return new StoreManager.Gold_500000_StoreObjectManager();
			
		case StoreObjectController.ObjectType.Aprendizado_Kit: return new StoreManager.Aprendizado_Kit_StoreObjectManager();
		case StoreObjectController.ObjectType.Investiment_Kit: return new StoreManager.Investiment_Kit_StoreObjectManager();
		case StoreObjectController.ObjectType.Medic_Kit: return new StoreManager.Medic_Kit_StoreObjectManager();
		case StoreObjectController.ObjectType.Defensive_Kit: return new StoreManager.Defensive_Kit_StoreObjectManager();
		case StoreObjectController.ObjectType.Runner_Kit: return new StoreManager.Runner_Kit_StoreObjectManager();

		case StoreObjectController.ObjectType.Remove_ADS: return new StoreManager.Remove_Ads_StoreObjectManager();
        case StoreObjectController.ObjectType.Remove_ADS_100000_Gold: return new StoreManager.Remove_Ads_100000_Gold_StoreObjectManager();
        case StoreObjectController.ObjectType.Remove_ADS_20000_Gold: return new StoreManager.Remove_Ads_20000_Gold_StoreObjectManager();

		case StoreObjectController.ObjectType.Upgrade_I: return new StoreManager.Upgrade_I_StoreObjectManager();
		case StoreObjectController.ObjectType.Upgrade_II: return new StoreManager.Upgrade_II_StoreObjectManager();
		case StoreObjectController.ObjectType.Upgrade_III: return new StoreManager.Upgrade_III_StoreObjectManager();
		case StoreObjectController.ObjectType.Upgrade_IV: return new StoreManager.Upgrade_IV_StoreObjectManager();
		case StoreObjectController.ObjectType.Upgrade_V: return new StoreManager.Upgrade_V_StoreObjectManager();
		case StoreObjectController.ObjectType.Foregrip: return new StoreManager.Foregrip_StoreObjectManager();
		case StoreObjectController.ObjectType.Lanterna: return new StoreManager.Lanterna_StoreObjectManager();
		case StoreObjectController.ObjectType.Mira: return new StoreManager.Mira_StoreObjectManager();
		case StoreObjectController.ObjectType.Suporte: return new StoreManager.Suporte_StoreObjectManager();
		case StoreObjectController.ObjectType.Silenciador: return new StoreManager.Silenciador_StoreObjectManager();
		case StoreObjectController.ObjectType.Bullet_I: return new StoreManager.Bullet_I_StoreObjectManager();
		case StoreObjectController.ObjectType.Bullet_II: return new StoreManager.Bullet_II_StoreObjectManager();
			
		default: return new StoreManager.M4_StoreObjectManager();	
			
		}
		
	}
}
