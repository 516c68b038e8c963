using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fixed lists of weapon names grouped by slot. The arrays are public and mutable, so any caller
/// can replace or edit their entries for every other reader.
/// </summary>
public static class WEAPON_TYPES_NAME {

    public static WEAPON_NAMES[] PRIMARY_WEAPONS = {
		WEAPON_NAMES.AK_47,
		WEAPON_NAMES.M4,
		WEAPON_NAMES.MP5,
		WEAPON_NAMES.AUG_A3,
		WEAPON_NAMES.FN_FAL,
		WEAPON_NAMES.G36C,
		WEAPON_NAMES.M5
    };
      public static WEAPON_NAMES[] SECONDARY_WEAPONS = {
		WEAPON_NAMES.Beretta,
		WEAPON_NAMES.Caracal_F,
		WEAPON_NAMES.Desert_Eagle,
		WEAPON_NAMES.Desert_Eagle_Gold,
        WEAPON_NAMES.Glock_G25,
		WEAPON_NAMES.Revolver_Python,
		WEAPON_NAMES.Uzi
    };
     public static WEAPON_NAMES[] WHITE_WEAPONS = {
		WEAPON_NAMES.Bastao_Baseball,
		WEAPON_NAMES.Bastao_Baseball_Espinhos,
		WEAPON_NAMES.Espada,
		WEAPON_NAMES.Faca,
        WEAPON_NAMES.Facao,
		WEAPON_NAMES.Machado,
		WEAPON_NAMES.Taco_Golfe
    };
}

namespace Fenvario{
    /// <summary>
    /// Classe WeaponData, dados complementares de arma para serem salvos em memória ou persistência. Métodos estáticos para recuperar, salvar e limpar informações de arma.
    /// </summary>
    public class WeaponData: SerializeMetadata{ 
	
		/// <summary>
		/// Quantidade de bala.
		/// </summary>
	    public int bulletsCount;
	    /// <summary>
		/// Arma esta equipada.
		/// </summary>
	    public bool equippedWeapon;
	    /// <summary>
		/// Informa a classe da arma.
		/// </summary>
	    public WEAPON_TYPE classWeapon;
	    /// <summary>
		/// Nome da arma.
		/// </summary>
	    public WEAPON_NAMES name;
	    /// <summary>
		/// Lista de upgrades da arma.
		/// </summary>
	    public List<WeaponUpgrade> upgrades;
		/// <summary>
		/// Tipo de pagamento.
		/// </summary>
		public PAY_TYPE payType;
	    
		/// <summary>
		/// Inicializa uma nova instância da classe <see cref="Fenvario.WeaponData"/>.
		/// </summary>
		public WeaponData(){ 
			 
			// bulletsCount, equippedWeapon, classWeapon and name keep their C# defaults (zero,
			// false and the first enum value). Callers of this constructor must set them before
			// saving.
			this.upgrades = new List<WeaponUpgrade>(); 
			this.payType = PAY_TYPE.NORMAL;
		}     
		
		/// <summary>
	    /// Inicializa uma nova instância da classe <see cref="Fenvario.WeaponData"/>.
	    /// </summary>
	    /// <param name="bullets">Bullets.</param>
	    /// <param name="weaponClass">Weapon class.</param>
	    /// <param name="weaponName">Weapon name.</param>
	    public WeaponData(int bullets, WEAPON_TYPE weaponClass, WEAPON_NAMES weaponName){ 
			
			// Bullets are stored as given, with no clamp, so zero or a negative count is kept
			// unchanged.
			this.bulletsCount = bullets;
			this.equippedWeapon = false;
			this.classWeapon = weaponClass;
			this.name = weaponName;
			// Each instance gets its own upgrade list, so clones and new weapons never share
			// upgrades.
			this.upgrades = new List<WeaponUpgrade>(); 
			this.payType = PAY_TYPE.NORMAL;
		}
		    /// <summary>
	    /// Inicializa uma nova instância da classe <see cref="Fenvario.WeaponData"/>.
	    /// </summary>
	    /// <param name="bullets">Bullets.</param>
	    /// <param name="weaponClass">Weapon class.</param>
	    /// <param name="weaponName">Weapon name.</param>
	    public WeaponData(int bullets, WEAPON_TYPE weaponClass, WEAPON_NAMES weaponName, PAY_TYPE payType){ 
			
			this.bulletsCount = bullets;
			this.equippedWeapon = false;
			this.classWeapon = weaponClass;
			this.name = weaponName;
			this.upgrades = new List<WeaponUpgrade>(); 
			this.payType = payType;
		}

		/// <summary>
        /// Recupera os dados persistentes de uma arma específica já salva. Se não houver arma com essa informação, retorna nulo.
        /// </summary>
        /// <param name="name">Nome da arma.</param>
        public static WeaponData RECOVERY_WEAPON_DATA(WEAPON_NAMES name){

			// The weapon name's string form is the storage key. Renaming an enum member orphans
			// any data saved under the old name.
			if(SGBD.existsKey(CATEGORY_KEYS.Weapon, name.ToString())){
				return SGBD.readObject<WeaponData>(CATEGORY_KEYS.Weapon, name.ToString());
	    	}
		    // Returns null when nothing is saved for this name, so callers must check the result
		    // before use.
		    return null;
	    }

		/// <summary>
        /// Salva os dados de uma arma no disco. Ela é persistente nessa ocasião. Forma de salvar.
        /// </summary>		
        /// <param name="data">Dados da arma.</param>
        public static void SAVE_WEAPON_DATA(WeaponData data){

			// Always writes with the last argument true. The two-argument overload lets the caller
			// choose that flag.
			SGBD.writeObject(data, CATEGORY_KEYS.Weapon, data.getNameWeapon().ToString(), true);
	    }

        /// <summary>
        /// Salva os dados de uma arma no disco. Ela é persistente nessa ocasião. Forma de salvar.
        /// </summary>
        /// <param name="data">Dados da arma.</param>
        /// <param name="saveOnDisk">Define se deve salvar permanente no disco.</param>
        public static void SAVE_WEAPON_DATA(WeaponData data, bool saveOnDisk)
        {
            SGBD.writeObject(data, CATEGORY_KEYS.Weapon, data.getNameWeapon().ToString(), saveOnDisk);
        }

        /// <summary>
        /// Apaga os dados de um arma de disco.
        /// </summary>
        /// <param name="name">Nome da arma.</param> 
        public static void REMOVE_WEAPON_DATA(WEAPON_NAMES name){
		
			// Removes the key under the same category and name key used by SAVE_WEAPON_DATA.
			SGBD.deleteKey(CATEGORY_KEYS.Weapon, name.ToString(), true);
		}

		/// <summary>
        /// Verifica se existe dados, salvos sobre aquela arma. 
        /// </summary>
        /// <param name="name">Nome da arma.</param>
		public static bool HAS_WEAPON_DATA(WEAPON_NAMES name){

			return SGBD.existsKey(CATEGORY_KEYS.Weapon, name.ToString());
		}
		    
	    /// <summary>
	    /// Cria um clone profundo do objeto.
	    /// </summary>
	    public WeaponData clone(){ 
			
			// Starts from the parameterless constructor so the copy gets a fresh upgrade list,
			// which the loop below fills.
			WeaponData data = new WeaponData();
			data.bulletsCount = this.bulletsCount;
			data.classWeapon = this.classWeapon;
			data.equippedWeapon = this.equippedWeapon;
			// key comes from SerializeMetadata and is copied so the clone keeps the same storage
			// identity.
			data.key = this.key;
			data.name = this.name;
			data.payType = this.payType;
			foreach(WeaponUpgrade item in this.upgrades){
				// Each upgrade is cloned before adding, so editing the copy never changes this
				// weapon's upgrades. addUpgrade drops any duplicate upgrade type, so the copy
				// holds one entry per type.
				data.addUpgrade(item.clone());
			}
			return data;
		}
		
	    /// <summary>
	    /// Imprimi informações do objeto.
	    /// </summary>
	    public string toString(){
			return "WEAPON: "+this.name.ToString()+",type="+this.classWeapon.ToString()+",payType="+this.payType.ToString()+",equippedWeapon="+this.equippedWeapon.ToString()+",bulletsCount="+this.bulletsCount; 
		}

	    /// <summary>
	    /// Define se a arma está equipada.
	    /// </summary> 
	    public void setEquippedWeapon(bool equip){
			
			this.equippedWeapon = equip;
		}
		
		/// <summary>
		/// Indica que a arma foi equipada pelo player.
		/// </summary>
		/// <returns><c>true</c>If weapon is used, <c>false</c> otherwise.</returns>
	    public bool isEquippedWeapon(){ 
			
			return this.equippedWeapon;
		}

			/// <summary>
	    /// Informa o tipo da arma.
	    /// </summary>
	    public WEAPON_TYPE getTypeWeapon(){ 
			
			return this.classWeapon;
		}

		/// <summary>
	    /// Informa o nome da arma.
	    /// </summary>
	    public WEAPON_NAMES getNameWeapon(){ 
			
			return this.name;
		}
			    
	    /// <summary>
	    /// Retorna a lista de upgrades da arma.
	    /// </summary>
	    public List<WeaponUpgrade> getUpgrades(){
			
			// Returns the live list, not a copy. Adding to it directly bypasses the duplicate
			// check in addUpgrade.
			return this.upgrades;
		}
	    
	    /// <summary>
	    /// Adiciona upgrade se o mesmo não existir na arma. Se um upgrade desse tipo já existir ele será ignorado.
	    /// </summary>
	    public void addUpgrade(WeaponUpgrade up){ 
			
			// Uniqueness is by upgrade type only. A second upgrade of the same type with a
			// different pay type or equipped state is silently ignored.
			if(!this.existsUpgrade(up.getUpgrade())){
				this.upgrades.Add(up); 			
			}	
		}		
	
		/// <summary>
	    /// Quantidade de bala da arma.
	    /// </summary>
	    public int getBullets(){
			
			return this.bulletsCount;
		}

		/// <summary>
	    /// Define a quantidade de balas.
	    /// </summary>
	    public void setBullets(int bullet){
			
			this.bulletsCount = bullet;
		}

		/// <summary>
        /// Obtém o tipo de pagament se o item.
        /// </summary>
        /// <returns>Moeda usada para comprar o item.</returns>
        public PAY_TYPE getPayType() {

            return payType;
        }

        /// <summary>
        /// Define o tipo da pagamento para esse item.
        /// </summary>
        public void setPayType(PAY_TYPE payType) {

			this.payType = payType;
        }

		/// <summary>
	    /// Incrementa a quantidade de bala.
	    /// </summary>
	    public void incBullets(int amount){
			
			// There is no bounds check, so a negative amount can take the count below zero and
			// large sums can overflow int.
			this.bulletsCount += amount;
		}
		
		/// <summary>
	    /// Verifica se um dado upgrade existe na arma.
	    /// </summary>
	    public bool existsUpgrade(WEAPON_UPGRADES up){ 
			// Linear scan. With an empty list it returns false.
			for(int i = 0; i < this.upgrades.Count; i++){ 
				if(this.upgrades[i].getUpgrade().Equals(up)){
					return true;
				}
			}
			return false;
		} 
  
    }
    
    
}
