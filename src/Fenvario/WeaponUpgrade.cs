using UnityEngine;

namespace Fenvario
{
    /// <summary>
    /// Classe base dos upgrades disponível nas armas do game.
    /// </summary>
    public class WeaponUpgrade
    {

        /// <summary>
        /// Nome do upgrade.
        /// </summary>
        public WEAPON_UPGRADES upgradeName;
        /// <summary>
        /// Equipado?
        /// </summary>
        public bool equipped = true;

        /// <summary>
        /// Tipo de pagamento do item.
        /// </summary>
        public PAY_TYPE payType;

        /// <summary>
        /// Inicia uma nova instância da classe <see cref="Fenvario.WeaponUpgrade"/>, definindo-a como equipada.
        /// </summary>
        public WeaponUpgrade(){

            // The parameterless constructor leaves upgradeName at the enum's first value, so
            // callers must set it themselves.
            this.equipped = true;
            this.payType = PAY_TYPE.NORMAL;
        }

        ///<summary>
        ///Inicializa uma nova instância da classe <see cref="Fenvario.WeaponUpgrade"/>.		
        ///</summary>
        ///<param name="upgrade">Nome do upgrade.</param>
        public WeaponUpgrade(WEAPON_UPGRADES upgrade){

			// equipped stays true through its field initializer, the same as in the parameterless
			// constructor.
			this.upgradeName = upgrade;
            this.payType = PAY_TYPE.NORMAL;
        }

		///<summary>
		///Inicializa uma nova instância da classe <see cref="Fenvario.WeaponUpgrade"/>.		
		///</summary>
		///<param name="upgrade">Nome do upgrade.</param>
		public WeaponUpgrade(WEAPON_UPGRADES upgrade, PAY_TYPE payType){

			this.upgradeName = upgrade;
			this.payType = payType;
		}

		/// <summary>
		/// Está equipado?
		/// </summary>
		/// <returns>Retorna <c>true</c>, se está equipado, <c>false</c> é desequipado.</returns>
        public bool isEquipped(){
			
			return this.equipped;
		}

		/// <summary>
		/// Equipa ou desequipa.
		/// </summary>
        public void setEquipped(bool equip){
			
			this.equipped = equip;
		}

		/// <summary>
		/// Retorna o upgrade.
		/// </summary>
        public WEAPON_UPGRADES getUpgrade(){
			
			return this.upgradeName;
		}

        /// <summary>
        /// Obtém o tipo de pagamento.
        /// </summary>
        /// <returns>Retorna o tipo de pagamento da moeda que compra esse item.</returns>
        public PAY_TYPE getPayType() {

            return payType;
        }

        /// <summary>
        /// Define o tipo de pagamento do item de confronto.
        /// </summary>
        /// <param name="payType">O tipo de pagamento referente a moeda usada pelo jogador p/adquirir esse item de confronto.</param>
        public void setPayType(PAY_TYPE payType) {

            this.payType = payType;
        }

        /// <summary>
		/// Cria um novo objeto com os mesmos valores de upgrade, pagamento e equipamento.
		/// </summary>
        public WeaponUpgrade clone(){
			
			// payType is passed through the constructor and equipped is set afterwards, because
			// the constructor would otherwise leave equipped at its default of true.
			WeaponUpgrade upgrade = new WeaponUpgrade(this.upgradeName, payType); 
			upgrade.setEquipped(this.isEquipped()); 
			return upgrade;
		}
	}	


}
