/*
 * Supplies the Brazilian Portuguese text for the game's interface. initialize fills the inherited
 * dictionaryTerms table with one string per TRANSLATABLE_TERMS key, covering achievements, store
 * items, settings, tutorial steps, story and defense missions, download states, purchase messages
 * and prices. The constructor tags the instance with SystemLanguage.Portuguese, and getCulture
 * returns the pt-BR culture, so a caller can match the instance to a device language and format
 * numbers and dates for it. The strings exist only after initialize has run; construction alone
 * leaves the table as TranslatorBase made it. The values are plain text, and some contain line
 * breaks or format placeholders that the caller must fill.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// The class declares no fields of its own. myLanguage and dictionaryTerms come from
/// TranslatorBase; this class only sets the first and fills the second. Any code written against
/// TranslatorBase can therefore hold this instance without knowing the language.
/// </summary>
public class PortugueseTranslator : TranslatorBase
{
	/// <summary>
	/// Sets the language tag at construction, so the instance identifies as Portuguese before
	/// initialize has added any text. Nothing else is prepared here, so an instance that is built
	/// but never initialized carries the tag without these strings.
	/// </summary>
	public PortugueseTranslator(){
		myLanguage = SystemLanguage.Portuguese;
	}

	/// <summary>
	/// CreateSpecificCulture returns the specific pt-BR culture, so number and date formatting done
	/// with it follows Brazilian rules. The decimal separator is a comma and the group separator a
	/// period, so 1234.5 with the format "N1" gives "1.234,5". A new CultureInfo is built on each
	/// call, so a caller that formats often can keep the result.
	/// </summary>
	public override CultureInfo getCulture(){
		return System.Globalization.CultureInfo.CreateSpecificCulture("pt-BR");
	}

	/// <summary>
	/// Adds the entries with one Add call per key, in source order; the comment headings only group
	/// them for reading. The method never creates or clears dictionaryTerms, so it relies on the
	/// base class having created it. A second call on the same instance would repeat every Add for
	/// keys already present. Keys are TRANSLATABLE_TERMS members and must be written exactly as the
	/// enum spells them, including Hability_Player or the lowercase ingriville_ key near the end.
	/// </summary>
	public override void initialize(){
		// Achievements
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter , "Caçador de Zumbis");
		// The achievement titles are standalone labels, each a capitalised noun phrase. They
		// differ from the lowercase sentence pieces that begin at Kill.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Coin_Collector , "Colecionador de Moedas" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Hability_Player , "Jogador Habilidoso" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Magnate , "Magnata");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Explorer , "Explorador" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Professional_Killer , "Assassino Profissional" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Archaeologist , "Arqueólogo" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Medic , "Médico" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_War_Hero , "Herói de Guerra" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Conqueror , "Conquistador" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Frequent_Player , "Jogador Frequente" );
		// From here to Minutes the values are sentence pieces rather than whole sentences. Verbs
		// open with a capital (Matar, Coletar, Consiga, Vasculhe), while nouns and the "de ..."
		// phrases are lowercase, so joined around a number they read as one objective. For
		// example, Kill, 50 and Zombies give "Matar 50 zumbis", and Get, 10000 and Of_Score give
		// "Consiga 10000 de score". Rewording one piece can change the grammar of any phrase built
		// from it.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Kill , "Matar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Zombies , "zumbis" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Missing , "Falta" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collect , "Coletar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Coins , "moedas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Get , "Consiga");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Score , "de score");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Gold , "de gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Find , "Vasculhe");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Items , "objetos" );
		// Has_An and Have hold the same text, "Ter". Keeping them as separate keys lets one be
		// reworded without touching the other.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Has_An , "Ter");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.KD , "Kills per Death");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Have , "Ter");
		// The four collectible names are lowercase so they can sit inside a longer phrase, for
		// example after Find or Retrieve. Their capitalised plural forms for the statistics screen
		// are separate entries further down (Collected_..._Config).
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Lost_Medallion , "medalhão perdido");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Skull_Zombie , "crânio de zumbi");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Emerald , "esmeralda");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Secret_Book , "livro secreto");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Retrieve , "Recuperar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Life , "de vida");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Score_Medals , "medalhas de score" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Complete , "Completar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Achievements , "de conquistas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Play , "Jogar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Minutes , "minutos" );
		// Searched_An_Item and Nothing_Found are the two outcomes of a search. The first tells the
		// player that the item found is lying close by; the second is the empty result.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Searched_An_Item , "Parabéns você encontrou um item, ele está perto de você.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_Found , "Nada encontrado.");

		// Weapons
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Damage , "Dano");
		// RPM and SPM both map to "Velocidade", so a weapon stat shown under either key gets the
		// same Portuguese label.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.RPM , "Velocidade");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.SPM , "Velocidade");
		// Bullets_Per_Cartridge and Bullets, under Upgrades, differ only in the capital C of
		// "Cartucho". They are independent entries, so editing one leaves the other unchanged.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullets_Per_Cartridge , "Balas por cartucho");

		// Weapon keys name the item as the code knows it, while the value is the only name the
		// player sees, so the two need not match: M4 shows as "US4" and Ak47 as "KA 62". To rename
		// a weapon on screen for this language, edit the value and leave the key alone.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.M4 , "US4");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.M5 , "HRW 5" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ak47 , "KA 62" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.G36c , "GR 56" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.augA3 , "HSR 556" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mp5 , "AR5" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.FnFal , "SHT 7" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Beretta , "WG 9" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Caracal , "F 9mm" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Glock , "G25" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desert , "Magnum" );
		// Desert_Gold repeats the Desert label with " Gold" appended, so the pair reads as a base
		// item and its variant.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desert_Gold , "Magnum Gold" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Revolver , "P357" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Uzi , "U26" );

		// The melee weapon keys are already Portuguese words. Faca, Facao and Machado have values
		// that match their keys apart from accents, while Espada gains the word "ninja" in its
		// text.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Faca , "Faca" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Facao , "Facão" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Machado , "Machado" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bastao_baiseball , "Bastão de beisebol" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bastao_baiseball_Espinhos , "Bastão de beisebol com espinhos" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Espada , "Espada ninja" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Taco_golfe , "Taco de golf" );
		// Purchased is listed with the weapons but is a general status label. It is the ownership
		// counterpart to Equipped further down.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchased , "Comprado" );

		// Itens
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus , "Bônus" );

		// Items in this group come as a name key plus a _Bonus key describing the effect. The
		// healing amounts exist only as text: Remedio restores 15 points and Kit_Socorros 45,
		// three times as much, while Desfibrilador restores life fully. Nothing in this class ties
		// these figures to a game value.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remedio_Bonus , "Recupera 15 pontos de vida" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remedio , "Remédio" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Kit_Socorros , "Kit de primeiros socorros" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desfibrilador , "Desfibrilador" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Pequena , "Bolsa de sangue pequena" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Grande , "Bolsa de sangue grande" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Kit_Socorros_Bonus , "Recupera 45 pontos de vida" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desfibrilador_Bonus , "Recupera a vida totalmente" );
		// The blood bags heal over time rather than all at once. One point every 3 seconds is 20
		// points a minute for the small bag; two every 3 seconds is 40 a minute for the large one.
		// Duration is the label for how long such effects last.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Pequena_Bonus , "Recupera 1 pontos de vida a cada 3 segundos" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Grande_Bonus , "Recupera 2 pontos de vida a cada 3 segundos" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Duration , "Duração" );

		// Maquina_Moeda and Replicador_Score, further down, are the two doubling items: one for
		// coins, one for score within a match. Taken literally, 300 coins collected would become
		// 600.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Maquina_Moeda , "Máquina de Moedas" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Maquina_Moeda_Bonus , "Dobra todas as moedas recolhidas durante a partida" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Simples , "Colete Simples" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Robusto , "Colete Robusto" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Vacina_Zumbi , "Vacina Anti-zumbi" );
		// The damage reductions rise from 20% to 40% to 50% across the simple vest, the sturdy
		// vest and the vaccine. A 10-point hit would be cut to 8, 6 and 5 points respectively.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Simples_Bonus , "Diminuição de 20% dos danos sofridos" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Robusto_Bonus , "Diminuição de 40% dos danos sofridos" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Vacina_Zumbi_Bonus , "Diminuição de 50% dos danos sofridos" );

		// The boosters raise a stat by the percentage stated in their text. Weapons gain 30%, so
		// 100 damage becomes 130; player speed gains 60%; barrier repair speed gains 100%, meaning
		// twice as fast. Here the name and _Bonus entries are interleaved in a different order
		// from the consumables above, but each Add still pairs its own key with its own text.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Potencializador_Arma , "Potencializador de armas" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Potencializador_Arma_Bonus , "Aumento de 30% de dano nas armas" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Replicador_Score , "Replicador de Score" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Replicador_Score_Bonus , "Dobra todo score obtido durante a partida" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Velocidade , "Super Velocidade" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Construtor_Primeira , "Construtor de primeira" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Velocidade_Bonus , "Aumenta em 60% a velocidade do jogador" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Construtor_Primeira_Bonus , "Aumenta em 100% a velocidade de reparação de barreiras" );

		// Produtos Premium
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Cifrao , "R$");

		// Cifrao holds the currency symbol "R$" for this language, kept apart from the price
		// strings near the end of the method, which hold bare numbers. The gold packages that
		// follow write their amounts with a space as the thousands separator. That spacing is
		// literal text and does not come from getCulture, which would group digits with a period.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Package_Gold , "Mais Gold");
		// Each bonus key carries the same amount as its text: Bonus_10000_Gold reads "Obter 10 000
		// gold". The matching prices are the Gold_..._price entries near the end, so 10 000 gold
		// pairs with 3.99 and 500 000 with 59.99.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_10000_Gold , "Obter 10 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_20000_Gold , "Obter 20 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_35000_Gold , "Obter 35 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_50000_Gold , "Obter 50 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_75000_Gold , "Obter 75 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_100000_Gold , "Obter 100 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_150000_Gold , "Obter 150 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_200000_Gold , "Obter 200 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_250000_Gold , "Obter 250 000 gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_500000_Gold , "Obter 500 000 gold");

		// Each kit title is followed by a _Bonus entry listing its contents. The Medic_Kit text
		// lists 5 + 3 + 1 + 3 + 2 = 14 items. The defensive and runner kits differ only in their
		// first entry: two barrier builders versus two speed items, followed by the same vest,
		// vaccine and weapon booster.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medic_Kit , "Kit Médico");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medic_Kit_Bonus , "5 Medicamentos, 3 Kits de primeiros socorros, 1 Desfibrilador, 3 Bolsas de sangue pequenas e 2 Bolsas de sangue grandes");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Kit , "Kit de Defesa");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Kit_Bonus , "2 Construtores de primeira, 1 Colete Robusto, 1 Vacina Anti-zumbi e 1 Potencializador de Armas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Runner_Kit , "Kit de Corredor");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Runner_Kit_Bonus , "2 Super Velocidade, 1 Colete Robusto, 1 Vacina Anti-zumbi e 1 Potencializador de Armas");
		// Investment_Kit and Aprendizado_Kit add currency rather than only items: 20 000 gold with
		// two coin machines, and 25 000 score with two score replicators. Their prices are stored
		// under Investiment_Kit_price and Aprendizado_Kit_price. The first is spelled with an
		// extra "i" in the enum, and any reference must match that spelling.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Investment_Kit , "Kit de Investimento");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Investment_Kit_Bonus , "Mais 20 000 Gold e 2 Máquinas de Moedas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Aprendizado_Kit , "Kit de Aprendizado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Aprendizado_Kit_Bonus , "Mais 25 000 de Score e 2 Replicadores de score");

		// The three ad-removal products follow the title plus _Bonus pattern.
		// Remove_Ads_20000_Gold and Remove_Ads_100000_Gold have identical titles, so only their
		// _Bonus texts, which name 20 000 and 100 000 gold, tell them apart on screen.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads , "Remover Publicidade");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_Bonus , "Remover as Propagandas do jogo");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_20000_Gold , "Remover Publicidade e obter mais Gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_20000_Gold_Bonus , "Remover as Propagandas do jogo e obter mais 20 000 Gold.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_100000_Gold , "Remover Publicidade e obter mais Gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_100000_Gold_Bonus , "Remover as Propagandas do jogo e obter mais 100 000 Gold.");

		// Equipped sits after the premium block but is the label for an item currently in use, the
		// counterpart of Purchased among the weapons.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Equipped , "Equipado");

		// General
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Are_You_Sure_Item , "Você deseja comprar o item ?");
		// Yes and No are the general confirmation answers. The download screen has its own OBB_yes
		// and OBB_no entries with the same words, so either set can be reworded without affecting
		// the other.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Yes , "Sim");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.No , "Não");

		// Upgrades
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Foregrip , "Foregrip" );
		// Upgrade names and their effects. Foregrip keeps the English word, Upgrade_Name is the
		// heading "Upgrade", and Enable_Flashlight and Decreases_Shot describe what the flashlight
		// and silencer attachments do.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Silencer , "Silenciador" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Flashlight , "Lanterna" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bipod , "Bipé" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sight , "Mira" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Upgrade_Name , "Upgrade" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullets , "Balas por Cartucho");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Enable_Flashlight , "Ativa a lanterna" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Decreases_Shot , "Diminui o barulho do tiro" );
		// To, Need and Activated are short fragments for requirement and status lines.
		// Need_Bullet_I, near the end of the method, states a requirement as a complete phrase
		// instead.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.To , "Para" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Need , "Precisa" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Activated , "Ativado" );

		// Carts
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items , "Quantidade de itens");
		// The two cart labels ask for an amount of items or of magazines, each as a heading with
		// no placeholder.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine , "Quantidade de cartuchos" );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Want_To_Buy_More_Money , "Você quer adquirir mais dinheiro ?" );
		// The insufficient-money message is split into two keys so that a cost can go between
		// them. You_Need, then an amount, then Of_Money_To_Buy_This_Item gives, for example, "Você
		// precisa 500 de dinheiro para comprar este item."
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Need , "Você precisa" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Money_To_Buy_This_Item , "de dinheiro para comprar este item." );

		// Config
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Save , "Salvar" );
		// Save here and Save_Text_Config below both read "Salvar". Cancel and
		// OBB_text_button_cancel share "Cancelar" in the same way. Each is a separate key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Cancel , "Cancelar" );

		// These are the two confirmation questions for leaving the current screen, both worded as
		// yes/no questions.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Menu , "Você deseja voltar ao menu principal?" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Quit_The_Game , "Você tem certeza que deseja sair do jogo?" );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Return_Text_Config , "Retornar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Save_Text_Config , "Salvar" );

		// Min_Text_Config, Max_Text_Config and Volume_Text_Config are single labels, not one per
		// slider. The effects slider and the background slider have only their titles as separate
		// entries.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sound_FX_Config , "Som de Efeito" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Min_Text_Config , "Mínimo" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Max_Text_Config , "Máximo" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Volume_Text_Config , "Volume" );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sound_Background_Config , "Som de Fundo" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Disable_Sound_Config , "Desativar Som" );

		// Texture quality offers three levels plus an automatic setting. Low_Config, Medium_Config
		// and High_Config are generic level names, not tied to textures in their keys.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Quality_Texture_Config , "Qualidade da Textura" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Low_Config , "Baixo" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medium_Config , "Médio" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.High_Config , "Alto" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Automatic_Graphics , "Gráficos Automáticos" );

		// Shadow quality adds Disable_Config, "Desativar", whose text is the same as Deactivate
		// further down.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Shadow_Quality_Config , "Qualidade das Sombras" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Disable_Config , "Desativar" );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Anti_Aliasing_Config , "Anti-Aliasing" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Two_X_Config , "1X" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Four_X_Config , "2X" );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Vibrate_Config , "Vibrar" );

		// The language names are written in Portuguese, so English appears as "Inglês" and
		// Portuguese as "Português".
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Language_Select_Config , "Selecionar Idioma" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.English_Config , "Inglês" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Portuguese_Config , "Português" );


		// The about-screen fields are fixed text, not values read at run time. The game name also
		// appears inside Welcome_Tutorial_Question, Description_Rating and Guide_share, so
		// renaming the game means editing those strings too.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Name_Config , "World Of Zombies");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Version_Config , "Versão: 1.0.0.5");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Developer_Config , "Lumen Interactive");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Date_Update_Config , "21/06/2016");
		// The credits are a single string broken into lines by \n, with each line after a break
		// starting with a space.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Credits_Config , "Créditos:\n Carlos Eduardo Lima\n Pedro Augusto Lima");

		// Tab and statistic labels for the settings screens. The statistic labels name counters
		// such as gold spent, gold accumulated, zombies killed and bullets fired; the counts
		// themselves are not stored here.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.About_Text_Config , "Sobre");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Interface_Text_Config , "Interface");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Graphics_Text_Config , "Gráficos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Spent_Gold_Config , "Gold Gasto");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Total_Gold_Config , "Gold Acumulado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.killed_Zombie_Config , "Zumbis Mortos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Fired_Bullets_Config , "Balas Disparadas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Play_Time_Config , "Tempo Jogado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Count_Weapon_Config , "Quantidade de Armas");

		// BZ_Config's text names a ratio of bullets to zombies; 300 bullets fired for 100 kills
		// would give 3. The Collected_..._Config labels are the capitalised plural counterparts of
		// the collectible names near the top.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed_Quest_Config , "Missões Completadas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed_Secundary_Objectives_Config , "Objetivos Secundários Completados");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed_Achievements_Config , "Conquistas Completadas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Coins_Config , "Moedas Coletadas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.BZ_Config , "Balas por Zumbi");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Lost_Medallion_Config , "Medalhões Perdidos Coletados");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Zombie_Skull_Config , "Crânio de Zumbis Coletados");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Emeralds_Config , "Esmeraldas Coletadas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Secret_Books_Config , "Livros Secretos Coletados");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Recovered_Life_Config , "Vida Recuperada");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Searching_Count_Config , "Quantidade de Vasculhamentos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Medals_Config , "Medalhas Coletadas");

		// Sound_Text_Config is the tab heading "Som". It is separate from the two slider titles,
		// Sound_FX_Config and Sound_Background_Config.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sound_Text_Config , "Som" );
		// Rewards 
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ok , "Ok" );
		// The achievement reward line ends with a colon, so whatever follows it is read as the
		// list of rewards won.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Concluded_This_Achievement_And_Won , "Você concluiu está conquista e ganhou:");

		// Mission Texts
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_Restart_The_Game , "Você deseja reiniciar a partida ?");
		// Both mission-screen questions put a space before the question mark, the same style as
		// Are_You_Sure_Item and other questions in this table.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Select_Mission_Menu , "Você deseja ir para o menu de seleção de missão ?");

		// The four loading keys differ only in their trailing dots: none, one, two and three.
		// Stepping through them in order gives a growing dot sequence without building strings at
		// run time.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading , "Carregando" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_Dot , "Carregando." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_Dot_Dot , "Carregando.." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_Dot_Dot_Dot , "Carregando..." );

		// You_Died has a longer counterpart, You_Died_Lost_Score_Message, at the end of the
		// method, which adds a note about the score penalty.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Died , "Voce morreu" );

		// These are the primary and secondary objective headings. Each mission below lists its
		// goals under keys containing primary and secundary; secundary is the enum's spelling.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Primary_Objective , "Objetivos Primários" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Secondary_Objective , "Objetivos Secundários" );

		// Use, Activate and Deactivate are the inventory actions. The store guide near the end
		// describes single-use items and duration items, which these verbs match.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Use , "Usar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Activate , "Ativar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Deactivate , "Desativar" );

		// Tutorial Texts
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Beware_Zombies_Ahead , "Cuidado !! Zumbis à frente");

		// The opening tutorial question contains two \n breaks, so it shows as three lines: a
		// greeting, the game name, and the question.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Welcome_Tutorial_Question , "Bem vindo ao\nWorld of Zombies.\nVocê gostaria de fazer o tutorial ?");
		// Tutorial steps are numbered in words rather than digits, from one to twenty_three, plus
		// extra keys such as reload_weapon, end and grab. The key name, not its position in this
		// method, identifies the step.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_one , "Bem vindo ao tutorial. \nFeche esta mensagem apertando o botão X ou clicando na área da mensagem.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_two , "Eu serei o seu guia, eu irei guiar você pelas missões.\nVamos começar o tutorial, feche esta mensagem para iniciar.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_three , "O analógico esquerdo serve para movimentar o personagem.\nMova o personagem até o ponto à sua frente.\nSiga a flecha indicadora no chão, ela mostrará o caminho certo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_four , "Muito Bom !\nAgora vamos andar um pouco mais.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_five , "Muito Bom !\nAgora que você já sabe se movimentar, você irá aprender a atirar.");
		// This step explains the right stick: hold it to aim, and the character fires for as long
		// as it is held. The \n splits the step into two paragraphs.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_six , "O analógico direito é usado para atirar, segurando o analógico você deve mirar e enquanto você segurar o analógico o personagem irá atirar.\nNa sua frente há um zumbi, mate-o mas tenha cuidado, eles são perigosos!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_seven , "Muito Bom !\nO zumbi dropou um item de gold, pegue-o.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_eight , "Muito Bom !\nNo topo da sua tela, há informações sobre vida, gold, score e o numero de zumbis mortos, respectivamente.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_nine , "A direita da sua tela, está a imagem da sua arma atual e abaixo a quantidade de balas.");
		// Tutorial_reload_weapon sits between steps nine and ten in this list and explains manual
		// reloading. Its text also says the weapon reloads on its own when empty.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_reload_weapon , "A arma carrega sozinha quando suas balas acabam, mas se você quiser recarrega-la manualmente a qualquer momento, basta pressionar este botão e a arma será recarregada.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_ten , "Para mudar de arma, você deve tocar na imagem da arma. Você pode ter uma arma de cada tipo, arma primária, arma secundária e arma branca. Troque de arma !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_eleven , "Muito Bom !\nAgora vamos vasculhar alguma casa. Para vasculhar uma casa você deve encostar nela, um botão irá aparecer, pressione esse botão, caso a casa tenha algum item ele aparece ao seu lado. Carros também podem ser vasculhados.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twelve , "Muito Bom ! \nVocê achou um item de score, ele está ao seu lado pegue-o.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_thirteen , "Agora se você quiser ver o inventário, o tempo restante dos seus itens de duração e os objetivos da missão, use o menu ao lado esquerdo. Abra o menu !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_fourteen , "Primeiramente no topo, nós temos o menu de itens ativos. Ele informa quanto tempo cada item ainda tem.");
		// fiveteen is the spelling used in the enum key, and every reference to the key must use
		// it.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_fiveteen , "No meio fica o inventário. É lá que você poderá ativar, desativar e usar os itens comprados na loja. No inventário você pode usar remédios e ativar itens de duração.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_sixteen , "Clicando no item, Aparecerá as opções e sua descrição. Na folha colada na caixa está o nome do item e a quantidade disponível para usar.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_seventeen , "E finalmente, nós temos os objetivos da missão. Cada missão tem seus objetivos primários e secundários, sempre que você quiser ver quais objetivos já foram feitos ou quais ainda faltam, é aqui que você deve olhar.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_eighteen , "Muito Bem !\nAgora vamos explodir um carro, cuidado pois, o carro da dano em tudo que está perto. Ande até uma área segura.");
		// Tutorial_nineteen starts with \n, so its single sentence appears after an empty first
		// line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_nineteen , "\nAtire no carro até que ele exploda.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty , "Muito Bem !\nUma boa estratégia é explodir o carro quando há vários zumbis por perto.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty_one , "Agora, ande até ali na frente.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty_two , "Há uma barreira que deve ser destruída. Você precisa atirar na barreira para destrui-lá.\nDestrua a barreira.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty_three , "Mate o zumbi !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_end , "Parabéns, você finalizou o tutorial.");
		// Tutorial_grab is a short prompt in lowercase rather than a full tutorial step.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_grab , "pressione os botões !!!");

		// Each story mission uses the same set of keys: a number title, a name, primary and
		// secondary objectives, then in-mission messages. Time limits come in pairs, a looser
		// primary limit and a tighter secondary one; mission one must be finished in under 10
		// minutes to pass and in under 4 for the secondary goal.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_number , "Missao Um");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_name , "Em busca de suprimentos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_begin_message_one , "Suprimentos acabaram, você precisa procurar suprimentos rápido, pois, é quase noite.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_begin_message_two , "Há uma mercearia a poucos metros daqui, lá deve ter suprimentos.\nVá até a mercearia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_primary_objective_one , "Chegue a mercearia");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_primary_objective_two , "Complete em menos de 10 minutos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_secundary_objective_one , "Complete em menos de 4 minutos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_secundary_objective_two , "Complete com 100% de vida");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_secundary_objective_three , "Ache o medalhão perdido");
		// Despite lost_emerald in its key, this entry's text announces the lost medallion, the
		// item named in secondary objective three just above. The value, not the key name, is what
		// the player sees.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_lost_emerald , "Você encontrou o medalhão perdido.");

		// The military-car hint and the two prompts after it are encouragement lines. Only the
		// first carries a mission number in its key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_militar_cars , "Carros militares muitas vezes têm munição para suas armas, uma boa dica para não acabar as suas balas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_more_zombies_ahead , "Mais zumbis à frente !!!! " );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_missing_few_meters , "Faltam poucos metros, vamos lá !!!");

		// Mission Failed/Completed
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_complete, "Missao Completada");

		// Mission Failed/Completed
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Good , "Bom");
		// Good, Very_Good, Great and Perfect form a four-step rating scale from lowest to highest.
		// Mission_complete above and Mission_Completed further down hold the same text under
		// different keys.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Very_Good, "Muito Bom");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Great , "Ótimo");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Perfect , "Perfeito");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_Failed , "Missao Fracassada");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Fail , "Falhou");

		// Skills Descriptions
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Infinity_Bullets , "Balas Infinitas");
		// Each skill has a name key and a _Description key giving a strength and a duration:
		// infinite bullets for 30 seconds, 200% more damage for 45 seconds, 100% more for 40, 120%
		// more speed for 30, immunity for 20, and 250% faster barrier repair for 30. Taken
		// literally, 100 damage becomes 300 with the Hiper potentiator and 200 with the Super one,
		// against 130 with the store's Potencializador_Arma.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Infinity_Bullets_Description , "Balas infinitas durante 30 segundos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Hiper_Gun_Potentiator , "Hiper Potencializador de Armas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Hiper_Gun_Potentiator_Description , "200% mais dano durante 45 segundos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Gun_Potentiator , "Super Potencializador de Armas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Gun_Potentiator_Description , "100% mais dano durante 40 segundos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Hare , "Super Lebre");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Hare_Description , "120% mais velocidade durante 30 segundos");
		// Immnune has a doubled n in both enum keys, and that is the spelling any reference must
		// use.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Immnune_To_Damage , "Imune a Danos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Immnune_To_Damage_Description , "Imune a danos durante 20 segundos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Structural_Engineering , "Engenheiro Estrutural" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Structural_Engineering_Description , "250% a mais de velocidade na reparação de barreiras durante 30 segundos" );

		// Wrong_Way_Back is a general warning not tied to one mission by its key. The \n separates
		// the alert from the instruction.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Wrong_Way_Back , "Ei, Você está indo pelo caminho errado!\nVolte para lá.");

		// Game Mode - Inglirville
		// Game Mode - Inglirville - History - 2
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_begin_message_one , "Olhe, esta ficando escuro.\nVocê tem que voltar para o abrigo em breve.");
		// Mission two's opening messages come before its number and name in this method, unlike
		// mission one. Each Add still pairs its own key with its own text.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_begin_message_two , "Volta para o abrigo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_number , "Missao Dois");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_name , "Encurralado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_one, "Chegar no abrigo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_two, "Complete em menos de 10 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_three, "Fuja dos zumbis.");
		// Mission two's secondary goals include killing 25 zombies and finishing without firing a
		// shot. Its time limits are the same 10-minute and 4-minute pair as mission one.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_one, "Mate 25 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_two, "Complete em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_three, "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_four, "Complete a missão sem disparar um tiro.");
		// These messages follow the chase: the blocked path, the explosive-zombie warning, the
		// call to run, and the alley as the way out. Run_Away_Fast_Zombies_Behind_Us starts with
		// \n, so it shows after an empty first line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Zombies_Block_Away_Escape , "Oh não, os zumbis estão bloqueando o caminho !!\nFuja dos zumbis, rápido !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Care_Explosive_Zombie , "Cuidado !! um zumbi explosivo. Não se aproxime dele !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Run_Away_Fast_Zombies_Behind_Us , "\nFuja rápido, os zumbis estão atrás de você.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.No_The_Way_Is_Blocked , "Não, o caminho está bloqueado !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Lets_Fast_Night_Dangerous , "Vamos rápido, é muito perigoso ficar fora do abrigo durante a noite.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Use_The_Alley_To_Escape , "Use o beco para escapar dos zumbis.");

		// Game Mode - Inglirville - History - 3
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_number , "Missao Três");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_name , "Sem opcoes");
		// Mission three is a fight rather than a route: 75 kills in under 8 minutes, with a
		// 3-minute secondary limit. Meeting both would mean a kill every 2.4 seconds on average
		// (180 seconds / 75).
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_primary_objective_one , "Complete em menos de 8 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_primary_objective_two , "Mate 75 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_secundary_objective_one , "Complete em menos de 3 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_secundary_objective_two , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_secundary_objective_three , "Complete a missão sem disparar um tiro.");
		// The opening message explains why this mission is a fight, the blocked path, and puts the
		// instruction after a \n.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_begin_message_one , "O caminho está bloqueado. Sem opções, você deve lutar com os zumbis.\nDerrote os zumbis !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Only_Few_Zombies_Come_On , "Apenas alguns zumbis, vamos lá !!");

		// Game Mode - Inglirville - History - 4
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_number , "Missao Quatro");
		// Mission four keeps the 10-minute and 4-minute pair, asks for 30 kills, and adds
		// destroying the zombie statue. The confirmation for that goal is
		// You_Destroyed_The_Zombie_Estatue at the end of this group; Estatue is the key's own
		// spelling.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_name , "Voltando no escuro");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_primary_objective_one, "Chegue ao abrigo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_primary_objective_two, "Complete em menos de 10 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_one , "Complete em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_two , "Mate 30 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_three , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_four , "Destrua a estátua zumbi.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_begin_message , "Já é noite, volte ao abrigo o mais rápido possível.\nFique atento aos zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Zombies_alert , "Zumbis !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Be_Careful_Few_dangerous , "Tenha muito cuidado, há poucos zumbis, mas eles são perigosos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Come_On_Missing_Few_Shelter , "Vamos, falta pouco para o abrigo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Come_On_Almost_there , "Vamos, você esta quase lá.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Destroyed_The_Zombie_Estatue , "Você destruiu a estátua zumbi.");

		// Game Mode - Inglirville - History - 5
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_number , "Missao Cinco");
		// Mission five is the longest story sequence in the table: find the bombs, blow up two
		// cars, and return to the shelter, all in under 8 minutes. Its step message keys carry the
		// numbers 1, 5, 7, 9, 11 and 13, with two messages each for steps 1 and 5.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_name , "Distracao");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_one , "Ache as bombas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_two , "Exploda os carros.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_three , "Retorne ao abrigo");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_four , "Complete em menos de 8 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_one , "Complete em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_two , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_three , "Mate 50 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_four , "Complete a missão sem disparar um tiro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step1_message1 , "Há vários zumbis que vêm de ambos os lados, você não pode entrar no abrigo, você tem que distraí-los com alguma coisa.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step1_message2 , "No final da rua, há um carro militar, deve haver algo para distraí-los.");
		// The step-5 message mentions two bombs, matching the two car messages at steps 7 and 9
		// ("uma bomba", then "a outra bomba"). Step 11 sends the player back to set them off.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step5_message1 , "Você encontrou duas bombas, talvez você possa explodir dois carros para distrair os zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step5_message2 , "Volte para o abrigo, mas cuidado com os zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step7_message1 , "Coloque uma bomba neste carro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step9_message1 , "Coloque a outra bomba neste carro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step11_message1 , "Certo, volte para o abrigo para acionar as bombas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step13_message1 , "Muito bem, acho que agora você não terá problemas com esses zumbis.");

		// Premium Products
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Buy_premium_items_advantages, "Compre itens premium !!! Eles te ajudam no jogo.");
		// Concluded and Life sit under the premium heading but are general labels: "Concluído" and
		// "Vida".
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Concluded, "Concluído");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Life, "Vida");

		// Game Mode - Inglirville - History - 6
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_number , "Missao Seis");
		// From mission six onward the keys drop the objective_ part (primary_one, secundary_one),
		// unlike missions one to five. Code referring to these keys must use the shorter form.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_name , "Mudanca de planos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_one , "Procure por suprimentos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_two , "Complete em menos de 8 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_three , "Voltar para o abrigo");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_four , "Fuja dos zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_one , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_two , "Destrua a estátua zumbi.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_three , "Mate 50 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_four , "Complete em menos de 4 minutos.");
		// The search messages track a sweep of houses and cars: Nothing_here, then
		// Missing_Just_House when one house is left, then Whats_Going_on and Go_Away_Here once the
		// shelter turns out to be destroyed. Go_Away_Here is three lines split by \n.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Rummage_Houses_Cars_front_street , "Já é de manhã, você precisa ir atrás de suprimentos.\nProcure em todas as casas e os carros da rua da frente.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_here , "Nada aqui.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Missing_Just_House , "Faltando apenas uma casa.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Whats_Going_on , "O que está acontecendo ?");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Go_Away_Here , "Eu não acredito, o abrigo foi destruído.\nSaia daqui, os zumbis estão sendo atraídos pela explosão.\nFuja dos zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Oh_No_Zombies , "Oh não, zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_Here_Too_Seems_Zombies , "Nada aqui também.\nOs zumbis perceberam sua presença, volte para o abrigo rápido.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_here_keep_looking , "Nada aqui, continue procurando.");

		// Game Mode - Inglirville - History - 7
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_name , "Lutar ou Morrer");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_number , "Missao Sete");
		// Mission seven is a kill count: 115 zombies in under 9 minutes. Its secondary goal of 70
		// in under 2 minutes averages 35 a minute, about one every 1.7 seconds.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_primary_one , "Mate 115 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_primary_two , "Complete em menos de 9 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_one , "Complete em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_two , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_three , "Complete a missão sem disparar um tiro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_four , "Mate 70 zumbis em menos de 2 minutos.");
		// New_zombie_corredor warns of a different zombie without naming it. The two lines after
		// it are the mission's opening and a mid-mission prompt.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.New_zombie_corredor , "Cuidado, um zumbi diferente está vindo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Fight_or_die_kill_them_all , "Você está cercado por zumbis, é Lutar ou Morrer.\nMate todos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.They_not_stop_coming , "Eles não param de chegar.");

		// Game Mode - Inglirville - History - 8
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_name , "Novo Rumo");
		// Mission eight sends the player back to the shelter and then on to the police station.
		// Its 12-minute primary and 6-minute secondary limits are the loosest pair among the story
		// missions before it.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_number , "Missao Oito");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_primary_one , "Volte para o abrigo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_primary_two , "Complete em menos de 12 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_primary_three , "Chegue à delegacia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_one , "Mate 40 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_two , "Complete em menos de 6 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_three , "Destrua a estátua zumbi.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_four , "Complete a missão sem disparar um tiro.");
		// These messages follow the route in order: the start, arrival at the burnt shelter,
		// halfway, near the station, and the finish line reporting that the station has been
		// overrun.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_begin_message , "Você acabou com todos os zumbis, volte para o abrigo e veja se algo pode ser salvo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_begin_message2 , "Volte para o abrigo, mas tenha cuidado, pode haver zumbis lá ainda.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_shelter_message , "O fogo já acabou com tudo, e não a qualquer coisa que você possa recuperar. Você tem que encontrar um lugar seguro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_shelter_message2 , "Talvez a delegacia seja um grande abrigo, deve ter suprimentos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_half_path_message , "Está quase na delegacia, falta alguns metros.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_near_police_station_message , "Cuidado, pelo barulho deve ter zumbis por aqui.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_finish_message , "Oh não, eles invadiram a delegacia !!");

		// Game Mode - Inglirville - History - 9
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_number , "Missao Nove");
		// Mission nine has four primary objectives in under 10 minutes: clear the station, check a
		// sign, and follow a sound. Its messages come in named groups (pos_kill, during_sign in
		// three parts, pos_sound in three), each part under its own key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_name , "Limpeza");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_one , "Complete em menos de 10 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_two , "Mate os zumbis que estão na delegacia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_three , "Verifique a placa.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_four , "Vá para o local do som estranho.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_secundary_one , "Complete em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_secundary_two , "Mate 70 zumbis");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_secundary_three , "Encontre o livro secreto.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_begin_message , "A delegacia será um grande abrigo, vale a pena o risco.\nMate todos os zumbis que estão bloqueando a delegacia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_begin_message2 , "Limpe a área da delegacia matando todos os zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_kill_message , "Ótimo, você conseguiu... O que está escrito nessa placa ???");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_kill_message2 , "Verifique o que está escrito na placa ao lado da delegacia.");
		// Rusthmor is a place name inside the text, not a key. Among these entries it appears only
		// in this message.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_during_sign_message , "Rusthmor ?? Será que eles conseguiram sobreviver??");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_during_sign_message2 , "É impossível chegar lá, é muito longe, você teria que passar por várias cidades que devem estar invadidas por zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_during_sign_message3 , "E também, você não sabe se eles ainda estão vivos ou sequer existam.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_sound_message , "Que som estranho foi esse? ???");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_sound_message2 , "Este som não parece ter vindo de longe, verifique de onde vem o som.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_sound_message3 , "Verifique de onde veio o som.");

		// Game Mode - Inglirville - History - 10
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_number , "Missao Dez");
		// Mission ten's name has the same text as Super_zombie, "Super Zumbi", under a different
		// key. Its primary goal of 160 kills in under 8 minutes averages 20 a minute, and its last
		// secondary repeats mission seven's 70 kills in under 2 minutes.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_name , "Super Zumbi");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_primary_one, "Mate 160 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_primary_two, "Complete em menos de 8 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_one, "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_two , "Complete em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_three , "Complete a missão sem disparar um tiro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_four , "Mate 70 zumbis em menos de 2 minutos.");
		// In the movie message, the \n separates the warning about the horde from the instruction
		// to defend. The two appears_zombie messages cover the arrival of the large zombie.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_pos_shot_message , "Tiros ??? O que está acontecendo ?");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_pos_movie_message , "Oh não, os tiros atrairam os zumbis, uma horda está vindo em sua direção, prepare-se, porque esta é grande !!\nDefenda-se matando todos os zumbis." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_appears_zombie_message , "Este zumbi é enorme !!!!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_appears_zombie_message2 , "Agora a sua situação é complicada!");

		// Game Mode - Inglirville - History - 11 
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_number , "Missao Onze");
		// Mission eleven mixes a fight and a route: face the super zombie, retreat to the station,
		// then find a car that works. The limits are 9 minutes primary and 5 minutes secondary,
		// with a secondary goal of 120 kills.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_name , "Corra");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_one , "Complete em menos de 9 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_two , "Lute com o super zumbi.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_three , "Volte para a delegacia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_four , "Encontre um carro que funcione.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_secundary_one , "Complete em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_secundary_two , "Mate 120 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_secundary_three , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_begin_message , "Ele está chegando, mate-o.");
		// These four messages pass the player from one stage to the next: escape to the station,
		// try the car ahead, try the car on the left, then learn the car needs fuel. The last one
		// leads into mission twelve's goal of reaching the gas station.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_go_police_message , "Ele é muito forte !!! Escape para a delegacia de polícia o mais rápido possível. Ele é lento, não vai chegar até você.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_arrive_police_message , "Saia dessa cidade, encontre um carro que funcione. Talvez o carro na frente de você funcione.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_check_car_message , "Não está funcionando !!! Veja se este carro à sua esquerda vai funcionar.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_finalize_message , "Ele está funcionando, mas está sem gasolina, você terá que ir até o posto de combustível.");

		// Game Mode - Inglirville - History - 12
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_number , "Missao Doze");
		// Mission twelve adds a search goal of 30 objects and the lost emerald, whose item name is
		// Emerald near the top. The boss and barrier messages cover going around the super zombie
		// and placing a barrier to slow the other zombies.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_name , "Gasolina");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_primary_one , "Chegue ao posto de gasolina.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_primary_two , "Complete em menos de 10 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_one , "Mate 50 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_two , "Complete em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_three , "Vasculhe 30 objetos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_four , "Encontre a esmeralda perdida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_begin_message , "Vá para o posto de gasolina, rápido.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_appear_boss_message , "Dê a volta nele e continue na direção do posto de gasolina, ele é muito lento para chegar até você.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_barrier_message , "Você pode atrasar os zumbis bloqueando o caminho. Coloque essa barreira para bloquear a passagem.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_pos_barrier_message , "Muito bem, com isso você ganhou tempo suficiente.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_careful_super_zombie_near , "Tenha cuidado, o super zumbi deve estar perto.");

		// Game Mode - Inglirville - History - 13
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_number , "Missao Treze");
		// Mission thirteen's secondary goals include 250 kills and a 5-minute limit. Meeting both
		// at once would mean 50 kills a minute.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_name , "Chance Unica");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_one , "Complete em menos de 10 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_two , "Encontre o galão de gasolina.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_three , "Defenda-se.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_four , "Exploda o posto de gasolina e mate o super zumbi.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_secundary_one , "Mate 250 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_secundary_two , "Complete em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_secundary_three , "Complete com 100% de vida.");
		// The messages end with an enter/exit pair. The first says the super zombie is in position
		// and the fuel tank should be shot; the second says it has left and must be lured back.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_begin_message , "Ele está próximo !!!!\nEncontre um galão de gasolina o mais rápido possível.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_get_gallon_message , "Muito bem, agora volte rápido antes que ele chegue.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_appear_boss_message , "Ele está vindo !!!! \nPrepare-se para se defender.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_pos_defende_message , "Acabe com isso, atraia o super zumbi para o posto de gasolina e exploda-o.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_pos_fire_gas_message , "Corra !!! O posto de gasolina irá explodir.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_finished_message , "Muito bem, você acabou com ele !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_boss_enter_trigger_message , "Ele está posicionado, atire no tanque de combustível antes que ele saia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_boss_exit_trigger_message , "Ele saiu, atraia ele para o lugar certo novamente.");

		// Game Mode - Inglirville - History - 14
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_number , "Missao Quatorze");
		// Mission fourteen is a return trip with a single opening message, whose text matches
		// primary_one word for word. Its lost item is the zombie skull, listed near the top as
		// Skull_Zombie.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_name , "Voltando");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_primary_one , "Volte para a delegacia.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_primary_two , "Complete em menos de 10 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_one , "Mate 40 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_two , "Complete em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_three , "Complete a missão sem disparar um tiro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_four , "Encontrar o crânio de zumbi perdido.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_begin_message , "Volte para a delegacia.");

		// Game Mode - Inglirville - History - 15
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_number , "Missao Quinze");
		// Mission fifteen is the last story mission in this table: fuel the car and kill the super
		// zombie within 12 minutes. Its secondary goal of 100 kills in under 3 minutes averages
		// about 33 a minute. The filling message explains that the player must wait until an
		// indicator is full.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_name , "Imortal");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_primary_one , "Complete em menos de 12 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_primary_two , "Coloque a gasolina no carro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_primary_three , "Mate o super zombi.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_one , "Mate 220 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_two , "Complete com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_three , "Complete em menos de 7 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_four , "Mate 100 zumbis em menos de 3 minutos.");
		// begin_message breaks off in an ellipsis mid-sentence, and appear_boss_message supplies
		// the interruption, so the two read as one cut-off line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_begin_message , "Certo, coloque a gasolina no ...");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_appear_boss_message , "Ele sobreviveu à explosão !!! Como ele sobreviveu ??\nNão há escolha, acabe com ele !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_kill_boss_message , "Muito bem, você o matou. Agora coloque a gasolina no carro e saia daqui.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_filling_gasoline , "Fique aqui para colocar a gasolina no carro, você precisa esperar até que o indicador fique cheio.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_finalize_message , "Muito bem, saia daqui.");

		// Super_zombie is a standalone label, and Push, "Empurre", is an imperative prompt.
		// Neither key ties it to a single mission.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_zombie , "Super Zumbi");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Push , "Empurre");

		// Defense Mode - Inglirville
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_number , "Missao Um");
		// Defense missions have their own number and name keys but restart at "Missao Um", so a
		// story title and a defense title can carry the same text. Their goals count minutes held,
		// kills and intact barriers rather than places reached.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_name , "Vigia Noturno");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_primary_one , "Resista por 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_secundary_one , "Mate 100 zumbis.");
		// Intact barriers appear at two strengths. "All barriers intact" is a secondary goal in
		// most defense missions and a primary goal in mission seven; "at least two" is a primary
		// goal in missions three and six, and mission eight's primary asks for two.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_secundary_two , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_secundary_three , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_begin_message , "Os zumbis estão vindo !!!!\nDefenda o abrigo a qualquer custo.");
		// Mission one's lvl messages go from rising pressure at lvl1 and lvl2 to easing at lvl3.
		// The quiet message asks for barrier repair before more zombies arrive.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_lvl1_message , "Eles não param de chegar !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_lvl2_message , "Mais zumbis chegaram !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_lvl3_message , "Eles estão parando de chegar, muito bem !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_completed_message , "Parabéns, você completou a missão !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_arrived_message , "Os zumbis chegaram, defenda o abrigo !!!");
		// The same barrier-destroyed text is stored under a separate key for each defense mission
		// from one to six, and under the eight-mission key that starts with a lowercase i. Mission
		// seven has a barrier_fail message instead.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_barrier_destroyed_message , "Uma barreira foi destruída, proteja as outras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_quiet_message , "Repare as barreiras, mais zumbis estão chegando !!!");
		// Mission two raises the hold time to 5 minutes and the kill goal to 200. That is 200
		// kills in 300 seconds, one every 1.5 seconds.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_name , "Proteger os Suprimentos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_number , "Missao Dois");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_primary_one , "Resista por 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_secundary_one , "Mate 200 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_secundary_two , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_secundary_three , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_begin_message , "Muitos zumbis estão vindo para atacar o supermercado, defenda-o dos zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_level1_message , "Mais zumbis estão vindo, tenha cuidado.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_level2_message , "Você matou todos eles !!!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_arrived_message , "Os zumbis chegaram !!!" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_completed_message , "Muito bem, você completou a missão." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_barrier_destroyed_message , "Uma barreira foi destruída, proteja as outras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_number , "Missao Três");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_name , "Ataque Noturno");
		// Mission three has no hold time. Its primary goals are 140 kills and at least two
		// barriers standing, with 4 minutes as a secondary limit. Its fourth secondary goal, 100
		// kills in 3 minutes, averages about 33 a minute.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_primary_one , "Mate 140 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_primary_two , "Termine com pelo menos duas barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_one , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_two , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_three , "Termine em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_four , "Mate 100 zombis me menos de 3 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_begin_message , "Cuidado, os zumbis estão chegando !!!\nPrepare-se.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_level1_message , "Eles chegaram, mate todos eles !!!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_level3_message , "Faltam alguns zumbis, você está quase lá.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_fail_message , "Oh não, os zumbis destruiram a barreira.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_kill_remainder_message , "Mate os zumbis restantes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_completed_message , "Muito bem, você completou a missão." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_barrier_destroyed_message , "Uma barreira foi destruída, proteja as outras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_number , "Missao Quatro");
		// Mission four holds for 6 minutes, with a secondary goal of 180 kills. That is 30 a
		// minute if spread over the whole hold time.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_name , "No Meio da Estrada");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_primary_one , "Resista por 6 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_secundary_one , "Mate 180 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_secundary_two , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_secundary_three , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_begin_message , "Olhe, muitos zumbis estão vindo em sua direção !!!\nPrepare-se.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_level1_message , "Eles chegaram !!! Mate todos os zumbis !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_barrier_destroyed_message , "Uma barreira foi destruída, proteja as outras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_quiet_message , "Repare as barreiras, mais zumbis estão vindo !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_completed_message , "Muito bem, você completou a missão." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_arrived_message , "Eles chegaram !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_number , "Missao Cinco");
		// Mission five pairs a 6-minute hold with 150 kills as primary goals and 250 kills as a
		// secondary, about 42 a minute over the 6 minutes. The other kill secondary, 140 in under
		// 4 minutes, is 35 a minute. The hard and expert messages name rising difficulty steps.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_name , "Delegacia");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_primary_one , "Resista por 6 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_primary_two , "Mate 150 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_one , "Mate 250 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_two , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_three , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_four , "Mate 140 zumbis em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_begin_message , "Prepare-se, muitos zumbis estão vindo em sua direção.\nProteja a sua posição e boa sorte, você vai precisar.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_hard_message , "Muitos zumbis estão chegando, Proteja as barreiras !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_expert_message , "Tenha cuidado, um enorme grupo de zumbis esta vindo em sua direção !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_quiet_message , "Repare as barreiras, mais zumbis estão vindo !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_arrived_message , "Eles chegaram !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_completed_message , "Muito bem, você completou a missão !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_fail_message , "Oh não, você não atingiu o objetivo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_barrier_destroyed_message , "Uma barreira foi destruída, proteja as outras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_number , "Missao Seis");
		// Mission six has three primary goals: 5 minutes, 140 kills and two intact barriers. Like
		// missions seven and eight, it has separate messages for a lost barrier (failed_message)
		// and a missed goal (objective_fail_message). Its secondary goal of 140 kills in under 3
		// minutes is about 47 a minute.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_name , "Defenda-se");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_primary_one , "Resista por 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_primary_two , "Mate 140 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_primary_three , "Termine com pelo menos duas barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_one , "Mate 250 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_two , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_three , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_four , "Mate 140 zumbis em menos de 3 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_begin_message , "Um grande grupo de zumbis esta vindo em sua direção, prepare-se.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_hard_message , "Mais zumbis estão vindo, proteja as barreiras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_failed_message , "Oh não, os zumbis destruiram a barreira.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_objective_fail_message , "Oh não, você não atingiu o objetivo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_barrier_destroyed_message , "Uma barreira foi destruída, proteja as outras !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_zombies_arrived_message , "Eles chegaram !!!");
		// quiet1 and quiet2 are the two pauses between waves. Both ask for barrier repair, and the
		// second warns of a larger group.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_quiet1_message , "Repare as barreiras, uma nova onda de zumbis estão quase chegando !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_quiet2_message , "Repare as barreiras e prepare-se porque muitos zumbis estão vindo !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_expert_message , "Muitos zumbis chegaram, boa sorte você vai precisar !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_completed_message , "Muito bem, você completou a missão !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_number , "Missao Sete");
		// Mission seven has no hold time: its three primary goals are two kill goals and the
		// barriers. The primary 130 kills in under 4 minutes is 32.5 a minute, and the secondary
		// raises that to 180 in 4 minutes, 45 a minute. Another secondary asks for every barrier
		// to keep 80% of its life.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_name , "Eles sao perigosos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_primary_one , "Mate 230 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_primary_two , "Mate 130 zumbis em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_primary_three , "Termine com todas as barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_secundary_one , "Mate 180 zumbis em menos de 4 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_secundary_two , "Complete a missão em menos de 5 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_secundary_three , "Termine com todas as barreiras com 80% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_begin_message , "Eles estão vindo !! Não deixe que eles destruam as barreiras. Tenha cuidado, eles são perigosos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_hard_message , "Defenda as barreiras !!! Eles chegaram" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_expert_message , "Mais zumbis estão vindo, proteja-se." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_complete_message , "Muito bem, você matou todos eles !!" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_barrier_fail_message , "Oh não, eles destruiram as barreiras.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_objective_fail_message , "Oh não, você não atingiu o objetivo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_arriving_message , "Cuidado, os zumbis estão chegando !!");
		// Here quiet_message warns that the calm is suspicious, unlike the repair prompts used as
		// quiet messages in missions one, four, five and six.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_quiet_message , "Está muito tranquilo, tenha cuidado.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_number , "Missao Oito");
		// Mission eight counts waves. It has six wave messages and five disable messages, because
		// six consecutive waves leave five gaps between them. disable4 and disable5 warn that the
		// next wave is larger.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_name , "Ondas Gigantes");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_primary_one , "Sobreviva a 6 ondas de zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_primary_two , "Mate 200 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_primary_three , "Termine com duas barreiras intactas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_one , "Mate 300 zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_two , "Termine com todas as barreiras intactas.");
		// 130 kills in under 3 minutes averages about 43 a minute. For comparison, the primary
		// goal asks for 200 kills and another secondary for 300.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_three , "Mate 130 zumbis me menos de 3 minutos.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_four , "Termine com 100% de vida.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_begin_message , "Eles estão vindo !!! Prepare-se.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave1_message , "A primeira onda chegou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave2_message , "A segunda onda chegou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave3_message , "A terceira onda chegou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave4_message , "A quarta onda chegou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave5_message , "A quinta onda chegou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave6_message , "A sexta onda chegou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable1_message , "A primeira onda acabou !!!\nRepare as barreiras antes da segunda onda chegar.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable2_message , "A segunda onda acabou !!!\nRepare as barreiras, rápido !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable3_message , "A terceira onda acabou !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable4_message , "Esta onda não era nada em comparação com a próxima onda que virá !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable5_message , "Rápido, repare as barreiras !!!\nA próxima onda é enorme !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_completed_message , "Muito bem, você sobreviver a todos ondas de zumbis.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_barrier_fail_message , "Oh não, os zumbis destruiram a barreira.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_objective_fail_message , "Oh não, você não completou o objetivo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.ingriville_defensive_mission_eight_barrier_destroyed , "Uma barreira foi destruída, proteja as outras !!");

		// OBB
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_Need_Download_Message , "É necessário efetuar uma atualização de aproximadamente 85 mb, é recomendado o uso de conexão Wi-Fi. Você deseja continuar ?");
		// The OBB entries cover a download of extra game data. The opening prompt gives its size,
		// about 85 MB, as fixed text. The state_ keys that follow give one line per download
		// state, from starting and connecting through the pause reasons to the failures.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_unknown , "Iniciando...");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_idle , "Esperando o download começar...");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_fetching_url , "Procurando recursos para fazer o download...");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_connecting , "Conectando ao servidor de download...");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_downloading , "Baixando os recursos");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_completed , "Download finalizado");
		// Each paused_ message gives one reason the download stopped: network, Wi-Fi, roaming or
		// storage. paused_by_request gives no reason.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_network_unavailable , "Download pausado porque nenhuma rede está disponível");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_network_setup_failure , "Download pausado. Falha na rede");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_by_request , "Download pausado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_wifi_unavailable , "Download pausado porque conexão Wi-Fi não está disponível");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_wifi_disabled , "Download pausado porque Wi-Fi está desativado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_roaming , "Download pausado porque você está em roaming");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_sdcard_unavailable , "Download pausado porque o armazenamento externo não está disponível");
		// The unlicensed and fetching-url failures both end by pointing the player to Google Play
		// to download or update again. The storage-full and cancelled texts give no such step.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_unlicensed , "O download falhou porque a versão é incorreta. Faça o download ou atualize novamente a partir do Google Play");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_fetching_url , "O download falhou porque os recursos não puderam ser encontrados. Faça o download ou atualize novamente a partir do Google Play");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_sdcard_full , "O download falhou porque o armazenamento externo está cheio");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_cancelled , "Download cancelado");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed , "Download falhou");
		// These three use the positional %1$s placeholder of Java-style format strings, not the
		// {0} of .NET composite formatting used by the purchase messages. String.Format leaves
		// them unchanged, so they need a formatter that understands %1$s; with 512, "%1$s KB/s"
		// becomes "512 KB/s".
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_kilobytes_per_second , "%1$s KB/s");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_time_remaining , "Tempo restante: %1$s");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_time_remaining_notification , "%1$s restante");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_download_error , "Erro no download");
		// OBB_yes, OBB_no and OBB_exit repeat the text of Yes, No and Exit under their own keys,
		// so the download screen's words can differ from the rest of the game.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_yes , "Sim" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_no , "Não" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_exit , "Sair" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_leave_the_download , "O download está em andamento, você quer sair?");
		// text_wifi_1 and text_wifi_2 are the two paragraphs of the mobile-data dialog. The first
		// asks whether to download over mobile data; the second says the download resumes on Wi-Fi
		// if the player declines.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_wifi_1 , "Gostaria de fazer o download através da conexão móvel? Dependendo do seu plano de dados, isso pode custar-lhe dinheiro.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_wifi_2 , "Se você optar por não ativar o download através da conexão móvel, o download será retomado automaticamente quando Wi-Fi estiver disponível.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_resume_wifi , "Continuar o download");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_settings_wifi , "Configurações Wi-Fi");
		// These are the pause, resume and cancel buttons for the download. text_button_resume_wifi
		// is a separate resume label for the mobile-data dialog above.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_pause , "Pausar Download");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_resume , "Continuar Download");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_cancel , "Cancelar");

		// In app Billing Prices
		// Change here when adds a new Premium Product
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_10000_price , "3.99");
		// Prices are stored as text with a period before the cents, so they are shown exactly as
		// written rather than formatted through getCulture. pt-BR treats the period as a group
		// separator, so parsing "3.99" with that culture gives 399, and reading these as numbers
		// needs an invariant culture. The ladder runs from 3.99 for 10 000 gold (about 2 500 gold
		// per unit) to 59.99 for 500 000 (about 8 330).
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_20000_price , "6.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_35000_price , "11.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_50000_price , "15.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_75000_price , "19.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_100000_price , "24.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_150000_price , "33.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_200000_price , "39.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_250000_price , "43.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_500000_price , "59.99");
		// Kit prices: the learning and medic kits cost 3.99, the investment kit 6.99, and the
		// runner and defensive kits 7.99 each. Investiment_Kit_price keeps the enum's spelling,
		// with the extra i.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Aprendizado_Kit_price , "3.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Investiment_Kit_price , "6.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Runner_Kit_price , "7.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Kit_price , "7.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medic_Kit_price , "3.99");
		// Ad removal costs 15.99 on its own. The bundle with 20 000 gold costs 19.99, 4.00 more,
		// while 20 000 gold alone costs 6.99; the bundle with 100 000 gold costs 31.99.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_price , "15.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_20000_price , "19.99");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_100000_price , "31.99");

		// In App Billing 
		// Loading product
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_products, "Carregando produtos");

		// In app Billing Background
		// Problems
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Premium_data_outofdate, "Não foi possível obter todos os dados atuais. Alguns dados podem estar desatualizados. \nPor favor, verifique sua conexão com a internet.");

		// Buying
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchasing , "Comprando" );
		// Problem_on_purchase has no placeholder, unlike the order and result messages after it,
		// which name the product through {0}.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Problem_on_purchase , "Um problema ocorreu na compra deste produto premium. Tente novamente mais tarde.");

		// {0} is a .NET composite format placeholder, filled by String.Format or a similar call;
		// formatting with "Kit Médico" puts that name between "premium" and "está". Any rewording
		// must keep exactly {0}, because a {1} with only one argument makes String.Format throw a
		// FormatException.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Order_is_processing , "A ordem para o produto premium {0} está em processamento. Espere um momento.");
		// Four purchase messages come as a body and a _title pair. The title is the shorter
		// heading, and the body carries the {0} product name; Your_purchase_was_canceled and
		// Problem_on_purchase have no title.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Order_is_processing_title , "A ordem está em processamento");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Your_purchase_was_canceled , "A compra foi cancelada.");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_finalize_success , "Sua compra para o produto premium {0} foi realizada com sucesso.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_finalize_success_title , "Compra completada com sucesso");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg , "Sua compra para o produto premium {0} foi cancelada / reembolsada. Este produto será retirado do jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg_title , "Compra cancelada / reembolsada");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Item_sincronized_add , "O produto premium {0} foi sincronizado e adcionado ao jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Item_sincronized_add_title , "Produto premium sincronizado" );

		// Mission
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_Completed , "Missao Completada" );
		// Mission_Completed holds the same text as Mission_complete earlier; the keys differ only
		// in their final letters. They are separate entries, so changing one leaves the other
		// unchanged.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Finished , "Terminado" );

		// Loading
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_data,"Carregando Dados");

		// No Select
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_All , "Tudo" );
		// Select_All reads "Tudo". No_Message is the text for a message list with nothing in it.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.No_Message , "Sem mensagens");


		// Cloud Save
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Date_two_dot_conflict , "Última atualização:");
		// These are the texts of the cloud-save conflict dialog. Date_two_dot_conflict ends with a
		// colon so a date can follow, the title explains the conflict, and each choice has a
		// button label and an explanation of what it overwrites. Using local data replaces the
		// cloud copy; using cloud data replaces the local copy, which the text says cannot be
		// recovered afterwards.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_save_game_title , "Ocorreu um conflito ao salvar dados na nuvem, você pode ter jogado um período offline ou em outro dispositivo. Selecione uma das opções abaixo para resolver o problema:");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_local_data , "Usar dados locais");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_cloud_data , "Usar dados da nuvem");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_local_data_explanation , "Ao utilizar esta opção, todos os dados locais serão salvos na nuvem, substituindo quaisquer dados já existentes na nuvem. Escolha esta opção caso os dados deste dispositivo são os seus dados atuais de jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_cloud_data_explanation , "Ao utilizar esta opção, todos os dados locais serão substituídos pelos dados existentes na nuvem. Os dados locais não poderam ser recuperados após esta operação. Escolha esta opção caso os dados deste dispositivo não são os seus dados atuais de jogo.");
		// The cancelled-conflict message tells the player they will be disconnected. Disconnect
		// and You_want_disconnect below are the button and confirmation question for a disconnect
		// the player chooses.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Dialog_conflict_has_been_canceled , "Você cancelou a operação de resolução de conflito por este motivo você será desconectado. Reconecte mais tarde e resolva os conflitos para evitar problemas ao salvar os dados na nuvem.");

		// Buy, Continue, Skip and Disconnect are one-word button labels. Continue's "Continuar" is
		// also the text of Resume further down.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Buy , "Comprar");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Continue , "Continuar");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Skip , "Pular");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Disconnect, "Desconectar");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Use_saving_data_in_the_cloud , "Usar salvamento de dados na nuvem");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_want_disconnect, "Você quer se desconectar?");
		// The multi-device warning goes with the conflict dialog above: it says that playing on
		// two devices at once with one account can cause save conflicts.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Alert_can_occur_problem_multiple_devices_on_saved_cloud, "Não é recomendado jogar em mais de um dispositivo logado na mesma conta ao mesmo tempo, porque conflitos podem ser gerados ao salvar o jogo.");

		// Reward Video
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Reward_Video_Error_Message , "Um erro ocorreu enquanto o vídeo estáva rodando, cheque sua internet e tente novamente mais tarde.");
		// Reward_Video_Sucessful_Message takes the number of coins through {0}; formatting with 50
		// gives "Você foi recompensado com 50 moedas por ter assistido o vídeo."
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Reward_Video_Sucessful_Message , "Você foi recompensado com {0} moedas por ter assistido o vídeo.");

		// Rating
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Description_Rating , "Obrigado por jogar World of zombies, nós gostariamos que você avaliasse nosso jogo. Sua avaliação é muito importante para melhorar cada vez mais o jogo.");
		// The rating prompt offers three answers (Rating, Not_Now and Never), and Thank_Rating is
		// the thank-you line for the player who rates.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Rating , "Avaliar");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_Now , "Agora não");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Never , "Nunca");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Thank_Rating , "Obrigado por avaliar nosso jogo, tenha um ótimo jogo !");

		// In Game Config
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievements , "Conquistas");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Share_with , "Compartilhar com");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.New_achievements_unlocked , "Novas conquistas desbloqueadas");
		// The count goes into {0}, and "nova(s) conquista(s)" covers singular and plural at once,
		// so one string serves both 1 and 5 achievements without a separate plural key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_unlocked_X_new_achievements_Go_to_the_main_menu_for_get_the_rewards , "Você desbloqueou {0} nova(s) conquista(s). Vá ao menu principal para pegar a recompensa." );

		// Gold and Score keep the English words, as the Of_Gold and Of_Score fragments near the
		// top do, while Deaths is translated as "Mortes".
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold , "Gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Score , "Score");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Deaths , "Mortes");
		// Both Google account messages concern sign-in. The first reports a failed connection; the
		// second asks whether to sign in before opening the ranking, so it expects a yes or no
		// answer.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Problem_on_loggin_google_account_not_connected , "Um problema ocorreu ao se conectar na conta do google, verifique sua conexão com a internet e tente novamente mais tarde.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_must_be_connected_on_google_account , "Você deve estar conectado a conta do google para acessar o ranking. Você quer se conectar agora?");

		// Select Map Module
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_map_name , "Ingriville");
		// Map names are proper names, kept as they are. Ingriville is also the prefix of the story
		// and defense mission keys above, one of which starts in lowercase.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Big_Rocke_map_name , "Big Rocke");

		// Select Mode Module
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.History_mode_name , "Historia");
		// Each mode has a name and a description. Map_Coming_Soon below has the same words as
		// Coming_Soon plus a full stop.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.History_mode_description , "Conheca a historia de John no mundo apocaliptico.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_mode_name , "Defensivo");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_mode_description , "Defenda-se, os zumbis estao vindo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Coming_Soon , "Em breve");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed , "Completado");

		// Misc
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tap_To_Continue , "Toque na tela para continuar");
		// The mission and map blocked messages state the unlock rule in their text: finish the
		// previous mission, or the previous map. The text does not enforce that rule.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_Block_Play_Previous_Mission , "Está missão está bloqueada, para desbloquear você deve completar a missão anterior.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Destroy_The_Barrier , "Destrua a barreira.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_a_Mode , "Selecione um Modo");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_a_Map , "Selecione um Mapa");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_a_Mission , "Selecione uma Missao");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Map_Block_Play_Previous_Map , "Este mapa está bloqueado, para desbloquear você deve completar o mapa anterior.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Map_Coming_Soon , "Em breve.");
		// An_problem_ocurred_load_obb is the load-failure message for the downloaded data. It is
		// separate from the OBB_state_failed texts above and suggests checking the internet
		// connection.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.An_problem_ocurred_load_obb , "Um problema ocorreu ao carregar os dados, verifique sua internet e tente novamente mais tarde.");

		// Guide Google Achieve
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_google , "Este botão é usado para logar e deslogar da sua conta do google, ver informações da conta e conquistas do jogo. ");
		// The Guide_ entries are the texts of the menu walkthrough, one per button or area. Some
		// have a _part_2 key further down that holds a second sentence for the same spot, such as
		// Guide_google and Guide_google_part_2.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_reward_video , "Veja vídeos e receba moedas grátis no jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guider_config ,"Aqui você consegue alterar as configurações de som, qualidade gráfica e idioma.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_share ,"Aqui você consegue compartilhar e convidar seus amigos para jogar World Of Zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_gold_score , "Aqui está a quantidade atual de gold e score.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_exit , "Aqui você consegue sair do jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_message , "Aqui você consegue ver mensagens e notificações do usuário. ");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_ranking , "Aqui você consegue ver seu ranking e o de outros jogadores.");
		// Guider_config and Guide_achievment are the enum's spellings. Guide_google,
		// Guide_message, Guide_achievment and Guide_main_menu_store end with a trailing space
		// inside the string.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_achievment , "Aqui você conseguer ver suas conquistas e seu status. ");

		// Others
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_want_make_the_tutorial , "Você deseja fazer o tutorial ? Você irá aprender as funcionalidades básicas do jogo.");
		// Two tutorial prompts: one offers the tutorial, the other offers to resume an unfinished
		// one. Both are yes/no questions.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_want_continue_the_tutorial , "Você nao terminou o tutorial. Você quer continuar ?");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_play , "Clique aqui para começar a jogar.");
		// The store guide has three texts: this introduction, Guide_main_menu_store_part_2 on what
		// can be done in the store, and Guide_main_menu_store_final, which asks the player to open
		// it.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_store , "Clique aqui para acessar a loja. A loja tem armas, itens e produtos premium. ");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullet_capacity_I , "Capacidade De Bala I");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullet_capacity_II , "Capacidade De Bala II");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Need_Bullet_I , "Requer Capacidade De Bala I");
	
		// Share_body takes the game name through {0}, so the name is not written into this text.
		// With "World Of Zombies" it reads "Eu estou jogando World Of Zombies, jogue você também."
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Share_body , "Eu estou jogando {0}, jogue você também." );
		// The two defense tutorial texts explain repairing a barrier by standing near it, and the
		// arrow near the character that points to the barrier under attack.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Tutorial_Barrier , "Para recuperar a vida da barreira, você deve se aproximar da barreira e então a barreira irá recuperar-se. Quando você se aproximar da barreira, a vida da barreira será mostrada.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Tutorial_DABS , "Para ajudar você a identificar qual barreira está sob ataque dos zumbis, há uma seta indicadora perto do personagem. Ela mostrará qual barreira está sob ataque.");
		// Short menu labels. Resume's "Continuar" matches Continue, and Reward has the same text
		// as Bonus, "Bônus", under its own key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Results , "Resultados" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Resume , "Continuar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Options , "Opções" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Exit , "Sair" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Restart , "Reiniciar" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_mission , "Selecionar Missão" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Reward , "Bônus" );
		// Wrong_ID_Version_Message tells the player to clear the app data or reinstall when local
		// data fails to load. That is a different remedy from the internet check in
		// An_problem_ocurred_load_obb.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Wrong_ID_Version_Message , "Ocorreu um erro ao carregar os dados locais, por favor limpe os dados da aplicação ou reinstale o jogo e tente novamente.");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_Accessible , "Não acessível." );
		// This question about returning to mission select differs from
		// You_Sure_You_Want_To_Go_Select_Mission_Menu only in wording ("voltar ao" versus "ir para
		// o"), each under its own key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Select_Mission_Menu , "Você deseja voltar ao menu de seleção de missão ?" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_tutorial , "Clique aqui caso você queira fazer o tutorial novamente." );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_store_part_2 , "Você pode gerenciar seus itens, adicionar upgrades para sua arma, comprar balas e produtos premium." );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_google_part_2 , "Se você estiver logado, seu progresso no jogo será salvo na nuvem." );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_message_part_2 , "Mensagens sobre conquistas desbloqueadas, produtos premium e outros assuntos importantes." );

		// The achievement guide refers to a NEW tag by its English word inside the Portuguese
		// text.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_achievment_part_2 , "Quando a tag NEW aparece, você concluiu alguma conquista e pode pegar sua recompensa." );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_store_final , "Clique na Loja." );
		// Cart 3D
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Enough_space_cartridge , "Você não possui espaço suficiente para este cartucho." );
		// The cartridge messages cover two refusals and two prompts: no room, no weapon for the
		// cartridge, and no ammunition or low ammunition before a mission. The last two end in a
		// yes/no question about buying more.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_have_a_gun_cartridge , "Você não possui uma arma para este cartucho." );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_have_bullets_loading_mission , "As suas armas estão sem munição, você deseja comprar munição ?" );
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_have_enought_cartridge_loading_mission , "As suas armas estão com pouca munição, você deseja comprar mais munição ?" );

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Game , "Você deseja voltar ao jogo ?" );

		// Tutorial Guide - Menu 
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_1 , "Neste menu ficam todas as armas do jogo.");
		// The store walkthrough is split into short numbered sentences per tab: weapons 1 to 3
		// plus one line per weapon category, items 1 to 5, and premium 1 to 4. The numbers in the
		// keys give the reading order.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_2 , "Você pode comprar armas, balas, realizar melhorias em suas armas e equipá-las.");
		// Guide_store_weapon_3 names three categories (primary, secondary and melee), and the next
		// three keys describe them in that order.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_3 , "As armas são divididas em três categorias, primárias, secundárias e brancas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_primary_1 , "As armas primárias são as armas pesadas e com maior poder de fogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_secondary_1 , "As armas secundárias são as armas leves e de menor poder de fogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_white_1 , "As armas brancas são as armas utilizadas em lutas corpo a corpo.");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_1 , "Neste menu ficam todos os seus itens, eles podem ser de uso único ou duração.");
		// Items 2 and 3 describe duration items: a bonus while active, then removal from the
		// inventory when the time runs out. Item 4 covers single-use items.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_2 , "Itens de duração enquanto ativados aplicam um bônus ao personagem.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_3 , "Ao final da duração estes itens são removidos do inventário do personagem.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_4 , "Itens de uso único podem ser utilizados somente uma vez.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_5 , "Todos os itens podem ser utilizados na partida através do inventário.");

		// Premium 2 to 4 introduce the three premium sections in the same order as the products
		// above: gold, kits, then ad removal.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_1 , "Neste menu você pode adquirir produtos premium para melhorar a sua experiência no jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_2 , "Aqui você pode adquirir moedas no jogo.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_3 , "Aqui você encontra kits com diversos itens que o ajudaram nas partidas.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_4 , "Aqui você pode comprar itens para remover as propagandas do jogo.");

		// Tutorial_guide_final_message ends the store walkthrough. It is a separate entry from
		// Tutorial_end.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_guide_final_message , "O tutorial foi finalizado, tenha um bom jogo.");

		// Deaths
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Died_Lost_Score_Message , "Voce morreu(-40% score)" );
	}
}
