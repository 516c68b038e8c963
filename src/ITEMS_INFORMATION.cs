/// <summary>
/// Maps each item type to its fixed store price with a single switch. It returns the listed amount
/// for the thirteen item types it names and 0 for every other type, such as weapons, gold packs,
/// kits and upgrades. A 0 result therefore means the type has no entry here, not that the item is
/// free.
/// </summary>
public static class ITEMS_INFORMATION{

	public static int GET_ITEM_PRICE(StoreObjectController.ObjectType item){
		switch(item){

			//------------------------------------------- ITEMS--------------------------------------
			case StoreObjectController.ObjectType.Remedio: return 350;
			case StoreObjectController.ObjectType.Kit_Socorros: return 850;
			case StoreObjectController.ObjectType.Desfibrilador: return 1400;

			case StoreObjectController.ObjectType.Bolsa_Pequena: return 900;
			case StoreObjectController.ObjectType.Bolsa_Grande: return 3000;

			case StoreObjectController.ObjectType.Colete_Simples: return 1500;
			case StoreObjectController.ObjectType.Colete_Robusto: return 3400;

			case StoreObjectController.ObjectType.Vacina_Zumbi: return 5500;
			case StoreObjectController.ObjectType.Potencializador_Arma: return 3000;

			case StoreObjectController.ObjectType.Maquina_Moeda: return 6000;
			case StoreObjectController.ObjectType.Replicador_Score: return 4200;
			case StoreObjectController.ObjectType.Super_Velocidade: return 2000;
			case StoreObjectController.ObjectType.Construtor_Primeira: return 2500;
		}
		return 0;
	}

}
