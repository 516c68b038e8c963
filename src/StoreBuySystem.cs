/*
 * Keeps one cached StoreWeaponInformation per WEAPON_NAMES value and applies every store purchase,
 * gift and item use to the weapon data and the user profile. The constructor fills the cache from
 * Enum.GetValues. After each change to a weapon's data, the data is saved through
 * Fenvario.WeaponData.SAVE_WEAPON_DATA and the cache entry is rebuilt with updateInfo. Paid paths
 * check profile.gold, deduct the price, save the profile through UserProfilerLoader and play the
 * gold sound when one exists, while the giveMe paths leave gold alone. Items live in the profile's
 * dictionary from getItemsSearcher, keyed by the action name ITEM_STORE_INFO gives for each object
 * type.
 */
using System;
using System.Collections.Generic;

public class StoreBuySystem
{
//ATRIBUTOS
	private Dictionary<WEAPON_NAMES,StoreWeaponInformation> weaponInfo;
	/// <summary>
	/// Number of full cartridges a new weapon starts with: free bullets are cartridge capacity
	/// times this, so a capacity of 8 gives 16.
	/// </summary>
	private readonly int beginCartridges = 2;

//CONSTRUCTORES
	public StoreBuySystem()
	{
		weaponInfo = new Dictionary<WEAPON_NAMES,StoreWeaponInformation>();
		
		//Cargo todos los nombres de arma
		WEAPON_NAMES[] names = (WEAPON_NAMES[])Enum.GetValues(typeof(WEAPON_NAMES));
		foreach(WEAPON_NAMES name in names)
		{
			this.addInfo(name);
		}
	}
	
//SINGLETON
	private static StoreBuySystem instance = null;
	/// <summary>
	/// Creates the shared instance on the first call; the cache is built once and reused until
	/// finalizeInstance clears it.
	/// </summary>
	public static StoreBuySystem getInstance()
	{
		if(instance == null)
		{
			instance = new StoreBuySystem();
		}
		return instance;
	}
	
	/// <summary>
	/// Drops the shared instance, so the next getInstance rebuilds every cache entry from the
	/// stored weapon data.
	/// </summary>
	public static void finalizeInstance()
	{
		instance = null;
	}

//MÉTODOS
	private void addInfo(WEAPON_NAMES name)
	{

		// Dictionary.Add throws if the name is already present, so this runs only from the
		// constructor on a fresh dictionary.
		weaponInfo.Add(name,new StoreWeaponInformation(name));

	}
	
	private void updateInfo(WEAPON_NAMES name)
	{

		// Replaces the entry with a newly built one, which re-reads the weapon's data through
		// RECOVERY_WEAPON_DATA; callers run this after saving so the cache follows the stored
		// state.
		weaponInfo[name] = new StoreWeaponInformation(name);

	}
	
	private void mergeStatsAndProfile(GALRORAProfile.UserProfile profile, SceneStats stats)
	{
		// Only life is copied back from the stats an item was applied to.
		profile.life = stats.life;
	}

	private void limitCountBullets(WEAPON_NAMES name)
	{
		int actualBullets = this.getInfo(name).getData().getBullets();
		// The cap is CARTRIDGE_LIMIT full cartridges. For example, a limit of 10 with capacity 6
		// caps at 60, so 72 bullets become 60 while 55 stay as they are.
		if(actualBullets > StoreObjectManager.CARTRIDGE_LIMIT*this.getInfo(name).getWeaponInformation().getCartridgeCapacity())
		{
			actualBullets = StoreObjectManager.CARTRIDGE_LIMIT*this.getInfo(name).getWeaponInformation().getCartridgeCapacity();
			this.getInfo(name).getData().setBullets(actualBullets);
		}
	}
	
	public StoreWeaponInformation getInfo(WEAPON_NAMES name)
	{
		// The indexer throws KeyNotFoundException for a value not in the cache.
		return weaponInfo[name];
	}
	
	private void unequipWeapons(WEAPON_NAMES exceptWeaponName, WEAPON_TYPE typeWeapons)
	{
		foreach(StoreWeaponInformation wi in weaponInfo.Values)
		{
			// Touches only bought weapons of the given type, and the excepted weapon keeps its
			// flag. Each changed weapon's data is saved at once, and the cached objects are
			// changed in place without updateInfo.
			if(wi.itBought() && wi.getData().getTypeWeapon() == typeWeapons && wi.getNameWeapon() != exceptWeaponName)
			{
				
				wi.getData().setEquippedWeapon(false);
				Fenvario.WeaponData.SAVE_WEAPON_DATA(wi.getData(),false);
			}
		}
	}
	
//MÉTODOS QUE INTERACTÚAN CON LA BASE DE DATOS
	private GALRORAProfile.UserItem generateBaseItem(string actionName)
	{
		// Builds an empty item with zero count and duration, disabled; the callers add the bought
		// amount right after inserting it.
		GALRORAProfile.UserItem ret = new GALRORAProfile.UserItem();
		
		ret.actionClass = actionName;
		ret.count = 0;
		ret.duration = 0;
		ret.enabled = false;
		
		return ret;
	}

//ARMAS
	public bool buyWeapon(WEAPON_NAMES nameWeapon, WEAPON_TYPE typeWeapon, GALRORAProfile.UserProfile profile)
	{
		// An owned weapon cannot be bought again; returns false without touching gold.
		if(getInfo(nameWeapon).itBought())
		{
			return false;
		}
	
		float priceWeapon = getInfo(nameWeapon).getWeaponInformation().getPriceWeapon();
		
		if(profile.gold >= priceWeapon)
		{
			// The cast truncates the float price, so a price of 149.9 removes 149 gold.
			profile.gold -= (long)priceWeapon;
			
			int freeBullets = getInfo(nameWeapon).getWeaponInformation().getCartridgeCapacity()*beginCartridges;
			// The new weapon starts equipped and holding beginCartridges full cartridges.
			Fenvario.WeaponData newWeapon = new Fenvario.WeaponData(freeBullets,typeWeapon,nameWeapon);
			newWeapon.setEquippedWeapon(true);
			Fenvario.WeaponData.SAVE_WEAPON_DATA(newWeapon,false);
			// The cache is refreshed after the save. The other bought weapons of the same type are
			// then unequipped, leaving the new one as the only equipped weapon of its type.
			this.updateInfo(nameWeapon);
			this.unequipWeapons(nameWeapon,typeWeapon);
			UserProfilerLoader.instance.saveUserProfile(profile,false);
			if(GoldSoundFX.instance != null)
			{
				GoldSoundFX.instance.playGoldSound();
			}
			return true;
		}		
		
		
		return false;
	}
	
	public bool giveMeWeapon(WEAPON_NAMES nameWeapon, WEAPON_TYPE typeWeapon)
	{
		// Gift overload that uses PAY_TYPE.NORMAL.
		return giveMeWeapon(nameWeapon,typeWeapon,PAY_TYPE.NORMAL);
	}
	
	public bool giveMeWeapon(WEAPON_NAMES nameWeapon, WEAPON_TYPE typeWeapon, PAY_TYPE payType)
	{
		if(getInfo(nameWeapon).itBought())
		{
			return false;
		}
		
		int freeBullets = getInfo(nameWeapon).getWeaponInformation().getCartridgeCapacity()*beginCartridges;
		// Unlike buyWeapon, the gift is not marked equipped, other weapons are left alone, and
		// neither gold nor the profile is touched.
		Fenvario.WeaponData newWeapon = new Fenvario.WeaponData(freeBullets,typeWeapon,nameWeapon,payType);
		Fenvario.WeaponData.SAVE_WEAPON_DATA(newWeapon);
		this.updateInfo(nameWeapon);
		return true;
		
		
	}
	
	public bool buyCartridgeWeapon(WEAPON_NAMES nameWeapon, GALRORAProfile.UserProfile profile, int count)
	{
		if(getInfo(nameWeapon).itBought())
		{
			float priceCartridge = getInfo(nameWeapon).getWeaponInformation().getCartridgePrice();
			int cartridgeCapacity = getInfo(nameWeapon).getWeaponInformation().getCartridgeCapacity();
			
			Fenvario.WeaponData weaponData = getInfo(nameWeapon).getData();
			
			// At least one cartridge must be affordable. With gold 250, price 100 and count 5,
			// gold is 150 after the first cartridge and 50 after the second, which is below the
			// price. The loop stops with 2 cartridges bought and the method still returns true.
			if(count > 0 && profile.gold >= priceCartridge)
			{
				for (int i = 0; i < count; i++) {
					weaponData.incBullets(cartridgeCapacity);
					profile.gold -= (long)priceCartridge;
					
					if(profile.gold < priceCartridge)
					{
						break;
					}
				}
				
				// Weapon data is saved before updateInfo rebuilds the cache entry from it; the
				// profile with its reduced gold is saved after that.
				Fenvario.WeaponData.SAVE_WEAPON_DATA(weaponData,false);
				this.updateInfo(nameWeapon);
				UserProfilerLoader.instance.saveUserProfile(profile,false);
				if(GoldSoundFX.instance != null)
				{
					GoldSoundFX.instance.playGoldSound();
				}
				return true;
			}
			
		}
		
		
		return false;
	}
	
	public bool giveMeCartridgeWeapon(WEAPON_NAMES nameWeapon, int count)
	{
		if(getInfo(nameWeapon).itBought())
		{
			int cartridgeCapacity = getInfo(nameWeapon).getWeaponInformation().getCartridgeCapacity();
			
			Fenvario.WeaponData weaponData = getInfo(nameWeapon).getData();
			
			// A count of zero or less returns false with nothing changed.
			if(count > 0)
			{
				for (int i = 0; i < count; i++) {
					weaponData.incBullets(cartridgeCapacity);
				}
				// limitCountBullets reads the same cached data object as weaponData, so the cap
				// lands on it before it is saved.
				this.limitCountBullets(nameWeapon);
				Fenvario.WeaponData.SAVE_WEAPON_DATA(weaponData);
				this.updateInfo(nameWeapon);
				return true;
			}
			
		}
		
		
		return false;
	}
	
	public void equipWeapon(WEAPON_NAMES nameWeapon)
	{
		// Does nothing for a weapon that is not bought.
		if(getInfo(nameWeapon).itBought())
		{
			getInfo(nameWeapon).getData().setEquippedWeapon(true);
			Fenvario.WeaponData.SAVE_WEAPON_DATA(getInfo(nameWeapon).getData(),false);
			// Other bought weapons of the same type are unequipped after this one is saved as
			// equipped.
			this.unequipWeapons(nameWeapon,getInfo(nameWeapon).getData().getTypeWeapon());
		}
	}


//Upgrade weapons
	public bool addUpgradeWeapon(WEAPON_NAMES weaponName, WEAPON_UPGRADES upgrade, GALRORAProfile.UserProfile profile)
	{
		// Fails when the weapon is not bought, cannot take the upgrade, already has it, or gold is
		// short; each failure returns false with nothing changed.
		if(getInfo(weaponName).itBought() && getInfo(weaponName).getPossibleUpgrade().isPossible(upgrade))
		{
			if(!getInfo(weaponName).getData().existsUpgrade(upgrade))
			{
				float priceUpgrade = getInfo(weaponName).getPossibleUpgrade().getPrice(upgrade);
				if(profile.gold >= priceUpgrade)
				{
					profile.gold -= (long)priceUpgrade;
					// A bought upgrade is equipped at once. The cached data object is changed in
					// place and saved before updateInfo replaces the cache entry.
					Fenvario.WeaponUpgrade wu = new Fenvario.WeaponUpgrade(upgrade);
					wu.setEquipped(true);
					getInfo(weaponName).getData().addUpgrade(wu);
					Fenvario.WeaponData.SAVE_WEAPON_DATA(getInfo(weaponName).getData(),false);
					UserProfilerLoader.instance.saveUserProfile(profile,false);
					this.updateInfo(weaponName);
					// Like the other buy methods, the gold sound plays only when GoldSoundFX.instance exists.
					if(GoldSoundFX.instance != null)
					{
						GoldSoundFX.instance.playGoldSound();
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}
	
	public bool giveMeFullUpgradesWeapon(WEAPON_NAMES weaponName)
	{
		// Gift overload that uses PAY_TYPE.NORMAL.
		return giveMeFullUpgradesWeapon(weaponName,PAY_TYPE.NORMAL);
	}
	
	public bool giveMeFullUpgradesWeapon(WEAPON_NAMES weaponName, PAY_TYPE payType)
	{

		if(getInfo(weaponName).itBought())
		{	
			// Adds each WEAPON_UPGRADES value the weapon does not already have, equipped and
			// tagged with payType; upgrades it already owns keep their own flags.
			WEAPON_UPGRADES[] allUpgrades = (WEAPON_UPGRADES[])Enum.GetValues(typeof(WEAPON_UPGRADES));
			for(int i = 0; i < allUpgrades.Length; i++)
			{
				if(!getInfo(weaponName).getData().existsUpgrade(allUpgrades[i]))
				{
					Fenvario.WeaponUpgrade wu = new Fenvario.WeaponUpgrade(allUpgrades[i]);
					wu.setPayType(payType);
					wu.setEquipped(true);
					getInfo(weaponName).getData().addUpgrade(wu);
				}
			}
			
			// A single save after all upgrades are added; returns true even when nothing was
			// missing.
			Fenvario.WeaponData.SAVE_WEAPON_DATA(getInfo(weaponName).getData());
			
			this.updateInfo(weaponName);
			return true;
		}
		else
		{
			return false;
		}
	}
	
//ITEMS
	//De uso único
	public bool buyUniqueUseItem(StoreObjectController.ObjectType type, GALRORAProfile.UserProfile profile, float priceItem, int count)
	{
		// A missing key gets a zeroed item first, so both branches end with the same count
		// increase.
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		// Total cost is priceItem times count, so 3 items at 50 need and remove 150 gold; the cast
		// truncates the product to whole gold.
		if (count > 0 && profile.gold >= priceItem*count)
		{
			
			profile.gold -= (long)(priceItem*count);
			
			if(items.ContainsKey(actionName))
			{
				items[actionName].count += count;
			}
			else
			{
				items.Add(actionName,this.generateBaseItem(actionName));
				items[actionName].count += count;
			}
			
			UserProfilerLoader.instance.saveUserProfile(profile);
			if(GoldSoundFX.instance != null)
			{
				GoldSoundFX.instance.playGoldSound();
			}
			return true;
			
		}

		return false;
	}
	
	public bool giveMeUniqueUseItem(StoreObjectController.ObjectType type, GALRORAProfile.UserProfile profile, int count)
	{
		// Same stock change as buyUniqueUseItem, but with no gold check, profile save or sound.
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		if (count > 0)
		{
			
			if(items.ContainsKey(actionName))
			{
				items[actionName].count += count;
			}
			else
			{
				items.Add(actionName,this.generateBaseItem(actionName));
				items[actionName].count += count;
			}
			
			return true;
			
		}

		return false;
	}
	
	//De tiempo
	public bool buyDurationItem(StoreObjectController.ObjectType type, GALRORAProfile.UserProfile profile, float priceItem, int count)
	{
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		if (count > 0 && profile.gold >= priceItem*count)
		{
			// The item scene is initialized before getDuration is read. Each unit adds one full
			// duration, so a count of 2 adds twice getDuration.
			ItemSceneBase itemScene = ITEM_STORE_INFO.GET_ACTION_INSTANCE_ITEM_NAME(type);
			itemScene.initialize();
			
			profile.gold -= (long)(priceItem*count);
			
			if(items.ContainsKey(actionName))
			{
				items[actionName].duration += itemScene.getDuration()*count;
			}
			else
			{
				items.Add(actionName,this.generateBaseItem(actionName));
				items[actionName].duration += itemScene.getDuration()*count;
			}
			
			UserProfilerLoader.instance.saveUserProfile(profile);
			if(GoldSoundFX.instance != null)
			{
				GoldSoundFX.instance.playGoldSound();
			}
			return true;
			
		}

		return false;
	}

	public bool giveMeDurationItem(StoreObjectController.ObjectType type, GALRORAProfile.UserProfile profile, int count)
	{
		// Same duration increase as buyDurationItem, but free and with no profile save or sound.
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		if (count > 0)
		{
			ItemSceneBase itemScene = ITEM_STORE_INFO.GET_ACTION_INSTANCE_ITEM_NAME(type);
			itemScene.initialize();
			
			if(items.ContainsKey(actionName))
			{
				items[actionName].duration += itemScene.getDuration()*count;
			}
			else
			{
				items.Add(actionName,this.generateBaseItem(actionName));
				items[actionName].duration += itemScene.getDuration()*count;
			}
			
			
			return true;
			
		}
		return false;
	}
	
	//Consumir item
	public bool useUniqueItem(StoreObjectController.ObjectType type,GALRORAProfile.UserProfile profile)
	{
		//Hallo el item y su instancia sobre el identificador
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		// The item is used only if the profile holds an entry for it and bind, run on a SceneStats
		// built from the current life, returns OK_APPLY; otherwise nothing changes and false is
		// returned.
		if(items.ContainsKey(actionName))
		{
			ItemSceneBase itemScene = ITEM_STORE_INFO.GET_ACTION_INSTANCE_ITEM_NAME(type);

			
			//Compruebo si el item se puede usar
			SceneStats stats = new SceneStats(profile.life);
			sbyte canBind = itemScene.bind(stats);
			// On OK_APPLY the stats' life is copied to the profile and one unit is removed. A
			// count of 1 or less deletes the entry, while 3 becomes 2.
			if(canBind == ItemSceneBase.OK_APPLY)
			{
				
				//Lo uso, por tanto usa las estadísticas guardadas
				this.mergeStatsAndProfile(profile,stats);
				
				//Quito el item
				if(items[actionName].count < 2)
				{
					items.Remove(actionName);
				}
				else
				{
					items[actionName].count--;
				}
				// The profile is saved only after a successful use.
				UserProfilerLoader.instance.saveUserProfile(profile);
				return true;
			}

		}
		
		return false;
	}
	
	public bool activateDurationItem(StoreObjectController.ObjectType type,GALRORAProfile.UserProfile profile)
	{
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		// Only flips enabled on an existing entry; the stored duration is not changed here.
		if(items.ContainsKey(actionName))
		{
			items[actionName].enabled = true;
			UserProfilerLoader.instance.saveUserProfile(profile,false);
			return true;
		}
		
		return false;
	}
	
	public bool deactivateDurationItem(StoreObjectController.ObjectType type,GALRORAProfile.UserProfile profile)
	{
		Dictionary<string, GALRORAProfile.UserItem> items = profile.getItemsSearcher();
		string actionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
		
		// Mirror of activateDurationItem, setting enabled to false.
		if(items.ContainsKey(actionName))
		{
			items[actionName].enabled = false;
			UserProfilerLoader.instance.saveUserProfile(profile,false);
			return true;
		}
		
		return false;
	}
}
