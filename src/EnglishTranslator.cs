/*
 * Supplies the game's English text: each TRANSLATABLE_TERMS key is mapped to the string a player
 * sees, plus the en-US culture for formatting. The constructor only records SystemLanguage.English
 * in the inherited myLanguage field. initialize then fills the inherited dictionaryTerms
 * collection one Add at a time, so it must run before any lookup can find these terms. getCulture
 * hands out an en-US CultureInfo for number, currency and date formatting. The strings hold three
 * kinds of special text that callers must handle: {0} composite-format placeholders, %1$s
 * placeholders in the download messages, and embedded \n line breaks.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// A TranslatorBase subclass with no fields of its own. All of its state lives in the two inherited
/// members it writes, myLanguage and dictionaryTerms. A translator for another language follows the
/// same shape: set the language in the constructor, return that language's culture from getCulture,
/// and add the same keys with translated text in initialize.
/// </summary>
public class EnglishTranslator : TranslatorBase {

	/// <summary>
	/// The constructor only sets the language and does not call initialize. A freshly built
	/// instance therefore holds none of the English terms until initialize is called on it.
	/// </summary>
	public EnglishTranslator () {

		// Stores the Unity SystemLanguage value this translator stands for, in the inherited
		// field, so base-class code can read which language the instance represents.
		this.myLanguage = SystemLanguage.English;

	}

    /// <summary>
    /// Builds an en-US culture on every call with CultureInfo.CreateSpecificCulture. It is a
    /// specific culture, not a neutral one, so it carries number, currency and calendar formats.
    /// With it, 1234.5 formatted as "N2" gives "1,234.50", as "C" gives "$1,234.50", and the short
    /// date pattern is month/day/year.
    /// </summary>
    public override CultureInfo getCulture () {
        // The name must be a culture name .NET recognises; an unknown name makes
        // CreateSpecificCulture throw CultureNotFoundException. A neutral name such as "en" would
        // still be mapped to a specific culture, en-US.
        return CultureInfo.CreateSpecificCulture("en-US");
    }

	/// <summary>
	/// Fills dictionaryTerms with every English string, grouped by the sections named in the
	/// comments; the grouping has no effect on lookups. Every entry uses Add, not an indexer
	/// assignment. If dictionaryTerms is a Dictionary, Add throws ArgumentException when the key is
	/// already present. A new term therefore needs a key that this method has not added yet, and a
	/// second call on the same instance would fail at its first line.
	/// </summary>
	public override void initialize () {

		// Achievements Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter, "Zombie Hunter");
        // A key's spelling and its text are independent. The right-hand string can be edited
        // freely, but the key on the left must match a member of TRANSLATABLE_TERMS exactly, or
        // the line will not compile.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Coin_Collector, "Coin Collector");
        // Lookups return only the text on the right. For example, Achievement_Hability_Player
        // shows "Skilled Player", and nothing in the key name appears in what the player reads.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Hability_Player, "Skilled Player");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Magnate, "Magnate");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Explorer, "Explorer");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Professional_Killer, "Professional Killer");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Archaeologist, "Archeologist");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Medic, "Medic");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_War_Hero, "War Hero");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Conqueror, "Conqueror");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievement_Frequent_Player, "Frequent Player");

        // Match Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Kill, "Kill");
        // In this group the verbs are capitalised (Kill, Collect, Get, Rummage, Have, Retrieve,
        // Complete, Play) and most nouns and phrases start in lower case (zombies, coins, of
        // score, objects, minutes). Each entry is one piece of a phrase, not a full sentence, and
        // has no final punctuation. For example, Kill, the number 25 and zombies read together as
        // "Kill 25 zombies".
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Zombies, "zombies");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Missing, "Missing");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collect, "Collect");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Coins, "coins");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Get, "Get");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Score, "of score");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Gold, "of gold");
        // Find shows "Rummage" and Items shows "objects". The statistics label
        // Searching_Count_Config, further down, uses "Rummage Count", so a wording change here may
        // need a matching change there to keep the two screens consistent.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Find, "Rummage");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Items, "objects");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Has_An, "Has an");
        // KD is labelled as a ratio, not a count. For example, 30 kills against 10 deaths reads as
        // 3 kills per death. No value is computed in this method; only the label lives here.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.KD, "Kills per Death");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Have, "Have");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Lost_Medallion, "lost medallion");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Skull_Zombie, "skull zombie");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Emerald, "emerald");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Secret_Book, "secret book");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Retrieve, "Retrieve");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Life, "of life");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Score_Medals, "score medals");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Complete, "Complete");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Achievements, "of achievements");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Play, "Play");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Minutes, "minutes");
        // Unlike the fragments above, Searched_An_Item and Nothing_Found are complete sentences
        // ending with a period, so they read as messages on their own.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Searched_An_Item, "Congratulations you found an item, he is close to you.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_Found, "Nothing found.");

        //Weapons Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Damage, "Damage");
        // RPM and SPM are separate keys with the same text, "Velocity". Editing one leaves the
        // other unchanged, and a screen that shows both gives them identical labels.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.RPM, "Velocity");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.SPM, "Velocity");
        // Bullets_Per_Cartridge here and Bullets in the upgrades section hold the same words with
        // different capitalisation. They are separate keys and must be edited separately.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullets_Per_Cartridge, "Bullets per cartridge");
        // Weapon keys map to display names that do not follow the key names. Code that looks up a
        // weapon by its key gets only the text on the right, so renaming a weapon for players is a
        // change to the string alone.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.M4, "US4");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.M5, "HRW 5");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ak47, "KA 62");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.G36c, "GR 56");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.augA3, "HSR 556");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mp5, "AR5");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.FnFal, "SHT 7");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Beretta, "WG 9");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Caracal, "F 9mm");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Glock, "G25");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desert, "Magnum");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desert_Gold, "Magnum Gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Revolver, "P357");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Uzi, "U26");
        // Melee weapons follow the firearms in the same section with the same key-to-name mapping.
        // Their keys use a different naming language from their English display text.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Faca, "Knife");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Facao, "Machete");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Machado, "Axe");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bastao_baiseball, "Baseball Bat");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bastao_baiseball_Espinhos, "Baseball Bat with Thorns");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Espada, "Ninja Sword");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Taco_golfe, "Golf Club");
        // Purchased is a single status word, with no punctuation, listed with the weapon names.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchased, "Purchased");

        //Items Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus, "Bonus");
        // Effect figures in these descriptions are plain text. Nothing in this method links them
        // to the healing values used in play, so a gameplay change must be copied into these
        // strings by hand: 15 life for Remedio, 45 for Kit_Socorros, and a full restore for
        // Desfibrilador.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remedio_Bonus, "Recovers 15 points of life");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remedio, "Medicine");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Kit_Socorros, "First Aid Kit");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desfibrilador, "Defibrillator");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Pequena, "Small Blood Bag");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Grande, "Large Blood Bag");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Kit_Socorros_Bonus, "Recovers 45 points of life");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Desfibrilador_Bonus, "Fully recovers life");
        // These are rate descriptions. At 1 life every 3 seconds, the small bag restores 10 life
        // over 30 seconds; at 2 life every 3 seconds, the large bag restores 20 over the same
        // time. As above, the numbers exist only in the text.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Pequena_Bonus, "Recovers 1 life every 3 seconds");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bolsa_Grande_Bonus, "Recovers 2 life every 3 seconds");
        // Duration is the label shown beside the time left on items that last for a period, as
        // opposed to single-use items.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Duration, "Duration");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Maquina_Moeda, "Coins Machine");
        // Maquina_Moeda_Bonus and Replicador_Score_Bonus use the same wording pattern for coins
        // and score. If one is reworded, the other may need the same change to stay parallel.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Maquina_Moeda_Bonus, "Fold all coins collected during the game");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Simples, "Simple Vest");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Robusto, "Robust Vest");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Vacina_Zumbi, "Anti-Zombie Vaccine");
        // The three protection levels are worded alike and differ only in the percentage. For 10
        // points of incoming damage the text describes 8 taken with 20%, 6 with 40% and 5 with
        // 50%. The figures are not read from here by this method.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Simples_Bonus, "Decreased 20% of the damage suffered");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Colete_Robusto_Bonus, "Decreased 40% of the damage suffered");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Vacina_Zumbi_Bonus, "Decreased 50% of the damage suffered");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Potencializador_Arma, "Potentiator of weapons");
        // A 30% increase as worded turns a 10-damage hit into 13.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Potencializador_Arma_Bonus, "Increase 30% of damage weapon");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Replicador_Score, "Score Replicator");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Replicador_Score_Bonus, "Fold all scores collected during the game");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Velocidade, "Super Speed");
        // Names and bonus texts are interleaved here: two names are added, then their two bonuses.
        // Add order does not affect lookups, so the pairs can be regrouped freely.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Construtor_Primeira, "Builder");
        // As worded, a 60% speed increase takes a speed of 5 to 8. The 100% repair increase in the
        // next entry doubles the repair rate, so a barricade that needs 10 seconds to repair would
        // need 5.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Velocidade_Bonus, "Increases by 60% the speed of the player");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Construtor_Primeira_Bonus, "Increases by 100% the speed of repair of barricades");

        // Premiun Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Cifrao, "$");
		// The currency symbol is held alone under Cifrao, just above, apart from the price strings
		// later in this method. A price shown with its symbol therefore needs two lookups, for
		// example "$" and "0.99" giving "$0.99".
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Package_Gold, "More Gold");
        // Gold amounts in these texts use a space between thousands ("10 000"), not the comma that
        // the en-US culture from getCulture would produce. The amounts are literal text, not
        // formatted numbers. Each Bonus_N_Gold entry has a matching Gold_N_price entry in the
        // price section.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_10000_Gold, "Get 10 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_20000_Gold, "Get 20 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_35000_Gold, "Get 35 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_50000_Gold, "Get 50 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_75000_Gold, "Get 75 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_100000_Gold, "Get 100 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_150000_Gold, "Get 150 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_200000_Gold, "Get 200 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_250000_Gold, "Get 250 000 gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bonus_500000_Gold, "Get 500 000 gold");
        // The kit description names its contents with the item names used in the items section.
        // The listed counts add up to 14 items: 5 + 3 + 1 + 3 + 2. Nothing in this method grants
        // the items; the string only describes them.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medic_Kit, "Medic Kit");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medic_Kit_Bonus, "5 Medicines, 3 First Aid Kit, 1 Desfibrilator, 3 Small Blood Bag and 2 Large Blood Bag");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Kit, "Defensive Kit");
        // Both the defensive and the runner kit list five items each: 2 + 1 + 1 + 1. They differ
        // only in their first entry.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Kit_Bonus, "2 Builders, 1 Robust Vest, 1 Anti-Zombie Vaccine and 1 Potentiator of weapons");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Runner_Kit, "Runner Kit");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Runner_Kit_Bonus, "2 Super Speed, 1 Robust Vest, 1 Anti-Zombie Vaccine and 1 Potentiator of weapons");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Investment_Kit, "Investment Kit");
        // These kits mix currency with items: 20 000 gold plus 2 coin machines, and 25 000 score
        // plus 2 score replicators. The amounts use the same space separator as the gold bonuses.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Investment_Kit_Bonus, "More 20 000 Gold and 2 Coins Machine");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Aprendizado_Kit, "Learning Kit");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Aprendizado_Kit_Bonus, "More 25 000 Score and 2 Replicator of score");
        // Remove_Ads and Remove_Ads_Bonus carry identical text. The two combined offers also share
        // one title. Only their _Bonus lines tell them apart, by the gold amount.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads, "Remove Advertising");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_Bonus, "Remove Advertising");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_20000_Gold, "Remove Advertising More Gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_20000_Gold_Bonus, "Remove Advertising and get more 20 000 Gold.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_100000_Gold, "Remove Advertising More Gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_100000_Gold_Bonus, "Remove Advertising and get more 100 000 Gold.");

		// Upgrades Translations
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Equipped, "Equipped");
		// A confirmation question answered with the Yes and No keys that follow. The download
		// section adds its own OBB_yes and OBB_no with the same words, as separate keys.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Are_You_Sure_Item, "Are you sure want buy the item ?");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Yes, "Yes");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.No, "No");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Foregrip, "Foregrip");
		// The Silencer key shows "Suppressor". As with the weapons, the key name is only a lookup
		// handle.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Silencer, "Suppressor");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Flashlight, "Flashlight");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bipod, "Bipod");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sight, "Sight");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Upgrade_Name, "Upgrade");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullets, "Bullets per Cartridge");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Enable_Flashlight, "Enable flashlight");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Decreases_Shot, "Decreases the sound of shot");
		// To and Need are single words with no punctuation, which read as parts of a longer label,
		// not as messages on their own.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.To, "To");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Need, "Need");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Activated, "Activated");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items, "Select the amount of items");
		// Select_The_Amount_Of_Magazine shows "Amount of cartridges", shorter than its key
		// suggests.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine, "Amount of cartridges");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Want_To_Buy_More_Money, "Do you want to acquire more money ?");
		// You_Need and the next key read as one sentence around an amount: "You need", then 500,
		// then "of money to buy this item." give "You need 500 of money to buy this item." The
		// first piece has no final punctuation and the second ends with the period.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Need, "You need");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Of_Money_To_Buy_This_Item, "of money to buy this item.");

		// Config Translations
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Save, "Save");
		// Save here and Save_Text_Config below both read "Save" but are separate keys, so renaming
		// one button leaves the other as it is.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Cancel, "Cancel");
        // Confirmation questions before leaving play. Others with similar wording appear later
        // under separate keys, such as the one for going back to the Select Mission menu.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Menu, "Are you sure want go back to the main menu?");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Quit_The_Game, "Are you sure want to quit the game?");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Return_Text_Config, "Return");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Save_Text_Config, "Save");
		// Sound setting labels. Min and Max are the two ends of a volume control and Disable Sound
		// is a separate option; only the labels are defined here.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sound_FX_Config, "Sound FX");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Min_Text_Config, "Min");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Max_Text_Config, "Max");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Volume_Text_Config, "Volume");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sound_Background_Config, "Sound Background");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Disable_Sound_Config, "Disable Sound");
		
		// Low, Medium and High follow the texture quality heading. Under the shadow heading only
		// Disable_Config is added.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Quality_Texture_Config, "Texture Quality");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Low_Config, "Low");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medium_Config, "Medium");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.High_Config, "High");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Automatic_Graphics, "Automatic Graphics");
		
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Shadow_Quality_Config, "Shadow Quality");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Disable_Config, "Disable");
		
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Anti_Aliasing_Config, "Anti-Aliasing");
		// Lookups return the text on the right: Two_X_Config gives "1X" and Four_X_Config gives
		// "2X".
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Two_X_Config, "1X");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Four_X_Config, "2X");
		
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Vibrate_Config, "Vibrate");
		
		// Language names are written in English here, as the English translator shows them. Only
		// English and Portuguese have labels in this method.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Language_Select_Config, "Select Language");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.English_Config, "English");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Portuguese_Config, "Portuguese");
		
		// The about screen's game name, version string, developer, update date and credits are
		// fixed literals, so updating them for a release is an edit to these lines. The credits
		// text uses \n to put each entry on its own line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Name_Config, "World Of Zombies");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Version_Config, "Version: 1.0.0.5");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Developer_Config, "Sample Interactive");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Date_Update_Config, "06/21/2016");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Game_Credits_Config, "Credits:\n Jane Doe\n John Roe");
		
		// Tab labels for the settings screen sections.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.About_Text_Config, "About");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Interface_Text_Config, "Interface");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Graphics_Text_Config, "Graphics");

		// Labels for the statistics screen, one per counter. Only the labels live here; the counts
		// are kept elsewhere.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Spent_Gold_Config, "Spent Gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Total_Gold_Config, "Accumulated gold");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.killed_Zombie_Config, "Killed Zombies");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Fired_Bullets_Config, "Fired Bullets");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Play_Time_Config, "Played Time");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Count_Weapon_Config, "Count Weapon");
		
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed_Quest_Config, "Completed Quests");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed_Secundary_Objectives_Config, "Completed Secondary Objectives");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed_Achievements_Config, "Completed Achievements");

		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Coins_Config, "Colected Coins");
		// BZ_Config names a ratio of two counters labelled above, fired bullets and killed
		// zombies. For example, 150 bullets fired for 50 zombies killed reads as 3 bullets per
		// zombie.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.BZ_Config, "Bullets Per Zombie");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Lost_Medallion_Config, "Collected Lost Medallion");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Zombie_Skull_Config, "Collected Zombie Skull");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Emeralds_Config, "Collected Emeralds");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Secret_Books_Config, "Collected Secret Book");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Recovered_Life_Config, "Recovered Life");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Searching_Count_Config, "Rummage Count");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Collected_Medals_Config, "Collected Medals");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Sound_Text_Config, "Sound");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ok, "Ok");
        // This message ends with a colon, so the reward is expected to follow it on screen.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Concluded_This_Achievement_And_Won, "You concluded this achievement and won:");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_Restart_The_Game, "You sure want restart the game ?");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Select_Mission_Menu, "You sure want go to the Select Mission menu ?");

		// In Game Messages
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading, "Loading");
		// Four loading labels that differ only in their trailing dots, zero to three. Each has its
		// own key, so the caller picks one variant per lookup.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_Dot, "Loading.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_Dot_Dot, "Loading..");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_Dot_Dot_Dot, "Loading...");
		// You_Died is the short form. A longer death message carrying the score penalty is added
		// at the end of this method.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Died, "You Died");
		// Headings for the two objective lists that each mission shows, primary and secondary.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Primary_Objective, "Primary Objectives");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Secondary_Objective, "Secondary Objectives");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Use, "Use");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Activate, "Activate");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Deactivate, "Deactivate");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Beware_Zombies_Ahead, "Beware, zombies ahead !!");

		// Tutorial Translations
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Welcome_Tutorial_Question, "Welcome to\nWorld of Zombies.\nWould you like to do the tutorial ?");
		// Tutorial steps are keyed by their position in words. Tutorial_reload_weapon sits between
		// ten and eleven in add order, and Tutorial_end and Tutorial_grab close the group. Many
		// steps use \n to put a short cheer such as "Very good !" on its own line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_one, "Welcome to tutorial. \nClose this message by pressing the button X or click in the message area.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_two, "I will be your guide, i will always be guiding you through by the missions.\nLet's start the tutorial, close this message to start.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_three, "The left analog functions for character movement.\nMove the character until the point in front.\nFollow the red arrow in the ground, it will to point your path.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_four, "Very good !\nNow let's walk a little more.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_five, "Very good !\nNow that you already know how to move, you will learn to shoot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_six, "The right analog is used to shoot, holding the analog you must aim and while you are holding the analog, the character will shoot.\nIn front there is a zombie, kill it but be careful because they are dangerous!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_seven, "Very good !\nThe zombie dropped a money item, take it.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_eight, "Very good !\nOn the screen from the top are the information of life, gold, score and number of zombies killed, respectively.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_nine, "The right of the screen is the image of the selected weapon and below is the amount of bullets of the weapon.");
		// The three weapon types named here, primary, secondary and white, match the store guide
		// texts near the end of this method. A rewording should keep the two consistent.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_ten, "For change of weapon, you must press on the image weapon. You may have a weapon of each type, primary weapon, secondary weapon and white weapon. Change it.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_reload_weapon, "The gun automatically loads when the bullet is over, but if you want to manually reload at any time, press this button and the weapon will be realoded.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_eleven, "Very good !\nNow let's scour some house. To scour a house you must approach it, you will see a button, press the button and if the house has an item he will appear at your side. Cars can also be scour.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twelve, "Very good ! \nYou found a score item, it's close to you take it.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_thirteen, "Now, if you want to see the inventory, the time remaining of your duration items and the mission objectives, use the left menu. Open the menu.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_fourteen, "At the top, we have the menu of activated items. It informs the remaining time of the activated items.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_fiveteen, "In the center is the inventory. It is there that you will manage the items purchased in the store. In the inventory, you can use your remedies and activate their duration items.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_sixteen, "By clicking on the item, it will display your option and its description. In the pasted sheet of paper in the box stay the name of the item and just below the quantity or time remaining.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_seventeen, "And finally, we have the objectives. Each mission has its primary and secondary objectives, whenever you want to see which have already been made and what is lacking in it is here you should look.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_eighteen, "Very good !\nNow let's blow up a car, be careful because the car exploded when life takes everything that is near. Walk to the safe area.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_nineteen, "Shoot the car until it explodes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty, "Very good !\nA good strategy is to blow up the car when there are plenty of zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty_one, "Now, walk straight ahead.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty_two, "There a barricade that must be destroyed by you. You need to shoot at barricade.\nDestroy the barricade.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_twenty_three, "Kill the zombie !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_end, "Congratulations, you finished the tutorial.");
		// Tutorial_grab is a short prompt, separate from the numbered steps.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_grab, "Press the buttons !!!");
		
		// Mission Translations
		// Ingriville Mission One
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_number, "Mission One");
		// Each story mission follows the same pattern: a number label, a name, primary and
		// secondary objective texts, then the messages shown during play. Time limits are text
		// only. "Less than 10 minutes" is 600 seconds for the primary goal, and "less than 4
		// minutes" is 240 seconds for the stricter secondary one.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_name, "In search of supplies");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_begin_message_one, "Supplies ended, you need to search for supplies and fast as it is almost night.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_begin_message_two, "There is a grocery store a few meters from here, over there must have supplies.\nGo to the grocery store.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_primary_objective_one, "Arrive to the grocery store");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_primary_objective_two, "Complete in less than 10 minutes");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_secundary_objective_one, "Complete in less than 4 minutes");
		// "100% health" objectives recur in most missions, each under its own key with its own
		// wording.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_secundary_objective_two, "Complete with 100% health");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_secundary_objective_three, "Find the lost emerald");
		// The lost emerald found in this mission is one of the collectibles counted by
		// Collected_Emeralds_Config in the statistics labels.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_lost_emerald, "You found the lost emerald.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_one_militar_cars, "Military cars often have ammunition for their weapons, a good tip for not end the your bullets.");
		// These two keys name the map but no mission number, unlike the entries around them. The
		// first string ends with a trailing space, which is part of the returned text.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_more_zombies_ahead, "More zombies ahead !!!! ");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_missing_few_meters, "Missing few meters, let's go !!!");
		// Mission_complete and Mission_Completed, in the Missions group further down, both read
		// "Mission Completed". They are two keys that differ by one capital letter, and each must
		// be edited on its own.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_complete, "Mission Completed");
		// Four rating words for a finished mission. Which one is shown is decided outside this
		// method.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Good, "Good");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Very_Good, "Very Good");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Great, "Great");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Perfect, "Perfect");
		// Mission_Failed and Fail are separate keys, one a phrase and one a single word.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_Failed, "Mission failed");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Fail, "Fail");
        // Power-up Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Infinity_Bullets, "Infinity Bullets");
        // Power-up descriptions carry their effect and time only as text: endless bullets for 30
        // seconds; +200% damage for 45 seconds, which takes a 10-damage hit to 30; +100% damage
        // for 40 seconds, 10 to 20; +120% speed for 30 seconds, 5 to 11; immunity for 20 seconds;
        // +250% barricade repair speed for 30 seconds, a rate of 2 to 7.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Infinity_Bullets_Description, "Endless bullets during 30 seconds");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Hiper_Gun_Potentiator, "Hiper Gun Potentiator");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Hiper_Gun_Potentiator_Description, "200% more damage during 45 seconds");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Gun_Potentiator, "Super Gun Potentiator");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Gun_Potentiator_Description, "100% more damage during 40 seconds");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Hare, "Super Hare");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_Hare_Description, "120% more velocity during 30 seconds");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Immnune_To_Damage, "Immune to Damage");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Immnune_To_Damage_Description, "Immune to damage during 20 seconds");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Structural_Engineering, "Structural Engineering");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Structural_Engineering_Description, "250% higher speed reconstruction barricades for 30 seconds");
        // Ingriville Mission Two
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Wrong_Way_Back, "hey, you're going the wrong way!\nGo back there.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_begin_message_one, "Look, this getting dark.\nYou have to go back to the shelter soon.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_begin_message_two, "Go back to the shelter.");
		// The number label and mission name come after the begin messages here. Add order never
		// affects lookups.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_number, "Mission Two");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_name, "Cornered");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_one, "Arrive at the shelter.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_two, "Complete in less than 10 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_three, "Run away from zombies.");
		// Secondary goals raise the demands above the primary ones. Here the kill goal is 25
		// zombies and the time limit drops from 10 to 4 minutes.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_one, "Kill 25 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_two, "Complete in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_three, "Complete with 100% health.");
		// The "without firing a shot" goal recurs in several later missions, each time under a new
		// key with the same sentence.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_two_secundary_objective_four, "Complete the mission without firing a shot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Zombies_Block_Away_Escape, "Oh no, the zombies are blocking the way !!\nEscape from the zombies, quick !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Care_Explosive_Zombie, "Care !! an explosive zombie. Don't approach him !!");
		// This string starts with \n, so when shown it begins with an empty first line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Run_Away_Fast_Zombies_Behind_Us, "\nRun away fast, the zombies are behind you.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.No_The_Way_Is_Blocked, "No, the way is blocked !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Lets_Fast_Night_Dangerous, "Let's fast, it's very dangerous to stay out of the shelter in the night.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Use_The_Alley_To_Escape, "Use the alley to escape the zombies.");
        // Ingriville Mission Three
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_number, "Mission Three");
		// Mission three's time goals are 8 minutes primary and 3 minutes secondary, that is 480
		// and 180 seconds.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_name, "No options");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_primary_objective_one, "Complete in less than 8 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_primary_objective_two, "Kill 75 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_secundary_objective_one, "Complete in less than 3 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_secundary_objective_two, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_secundary_objective_three, "Complete the mission without firing a shot.");
		// The begin message uses \n to set its closing order on a line of its own.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_three_begin_message_one, "The way is blocked. No options, you will fight with the zombies.\nDefeat the zombies !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Only_Few_Zombies_Come_On, "Only a few zombies, come on !!");
        // Ingriville Mission Four
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_number, "Mission Four");
		// Mission four keeps the 10- and 4-minute time pair of missions one and two and adds a
		// statue objective, whose success message follows in the same group.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_name, "Returning in the dark");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_primary_objective_one, "Arrive to the shelter.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_primary_objective_two, "Complete in less than 10 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_one, "Complete in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_two, "Kill 30 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_three, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_secundary_objective_four, "Destroy zombie statue.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_four_begin_message, "Already night, go back to the shelter as fast as possible.\nWatch out for zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Zombies_alert, "Zombies !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Be_Careful_Few_dangerous, "Be very careful, there are few zombies but they are dangerous.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Come_On_Missing_Few_Shelter, "Come on, missing few to the shelter.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Come_On_Almost_there, "Come on, you're almost there.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Destroyed_The_Zombie_Estatue, "You destroyed the statue zombie.");
        // Ingriville Mission Five
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_number, "Mission Five");
		// Message keys in mission five carry step numbers 1, 5, 7, 9, 11 and 13. Only those steps
		// have text in this method.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_name, "Distraction");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_one, "Find the bombs.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_two, "Blow up the cars.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_three, "Return to shelter");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_primary_objective_four, "Complete in less than 8 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_one, "Complete in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_two, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_three, "Kill 50 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_secundary_objective_four, "Complete the mission without firing a shot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step1_message1, "There are several zombies coming from both sides, you can not enter the shelter, you have to distract them with something.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step1_message2, "At the end of the street, there is a military car, there must be something to distract them.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step5_message1, "You found two bombs, maybe you can blow up two cars to distract the zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step5_message2, "Come back to the shelter but beware of zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step7_message1, "Put a bomb in this car.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step9_message1, "Put the other bomb in this car.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step11_message1, "Ok, come back to the shelter to trigger the bombs.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_five_step13_message1, "Very well, I think now you will not have problems with these zombies.");
		// Buy_premium_items_advantages, Concluded and Life are general terms with no mission in
		// their keys. They are added under the Mission Five heading.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Buy_premium_items_advantages, "Buy premium items !!! They give you advantages in the game.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Concluded, "Concluded");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Life, "Life");
		// Ingriville Mission Six
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_number, "Mission Six");
		// From mission six on, objective keys drop the word "objective" (primary_one instead of
		// primary_objective_one). Each key is used exactly as spelled.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_name, "Change of plans");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_one, "Scour the houses and the cars for supplies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_two, "Complete in less than 8 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_three, "Return to shelter");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_primary_four, "Run away from zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_one, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_two, "Destroy zombie statue.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_three, "Kill 50 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_six_secundary_four, "Complete in less than 4 minutes.");
		// The \n splits the opening message into a situation line and an order line.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Rummage_Houses_Cars_front_street, "Already it's morning, you need to go after supplies.\nRummage through every house and cars of the front street.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_here, "Nothing here.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Missing_Just_House, "Missing just a house.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Whats_Going_on, "What is going on ?");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Go_Away_Here, "I do not believe, the shelter was destroyed.\nEscape here, the zombies are being attracted by the explosion.\nWatch out for zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Oh_No_Zombies, "Oh no, zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_Here_Too_Seems_Zombies, "Nothing here too.\nThe zombies realize your presence, go back to the shelter fast.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Nothing_here_keep_looking, "Nothing here, keep looking.");
		// Ingriville Mission Seven
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_name, "Fight or Die");
		// The name is added before the number here. Its fastest goal, 70 zombies in under 2
		// minutes, is 35 a minute, well above the primary pace of 115 zombies in 9 minutes, about
		// 13 a minute.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_number, "Mission Seven");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_primary_one, "Kill 115 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_primary_two, "Complete in less than 9 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_one, "Complete in less than 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_two, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_three, "Complete the mission without firing a shot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_seven_secundary_four, "Kill 70 zombies in less than 2 minutes.");
		// A warning line with no mission in its key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.New_zombie_corredor, "Care, a different zombie is coming.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Fight_or_die_kill_them_all, "You are surrounded by zombies, is to fight or die.\nKill them all.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.They_not_stop_coming, "They do not stop coming.");
		// Ingriville Mission Eight
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_name, "New Way");
		// Mission eight's time pair is 12 minutes primary and 6 minutes secondary. Its objectives
		// cover two destinations, the shelter and then the police station.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_number, "Mission Eight");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_primary_one, "Back to the shelter.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_primary_two, "Complete in less than 12 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_primary_three, "Arrive at the police station.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_one, "Kill 40 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_two, "Complete in less than 6 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_three, "Destroy zombie statue.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_secundary_four, "Complete the mission without firing a shot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_begin_message, "You beat all the zombies, go back to the shelter and see if anything can be saved.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_begin_message2, "Come back to the shelter but be careful, there may be zombies there yet.");
		// The shelter messages come as a pair, read one after the other, each with its own key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_shelter_message, "The fire already ended it all, not to anything that you can recover. You have to find a safe place.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_shelter_message2, "Perhaps the police station will be a great shelter, there must have supplies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_half_path_message, "You're almost at the police station, lack few meters.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_near_police_station_message, "Care, by the noise must have zombies around here.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eight_finish_message, "Oh no, they invaded the police station !!");
		// Ingriville Mission Nine
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_number, "Mission Nine");
		// Mission nine's primary goals run in order: clear the station, check the sign, then
		// follow the sound. The message keys are named for the same phases, such as pos_kill,
		// during_sign and pos_sound.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_name, "Cleaning");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_one, "Complete in less than 10 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_two, "Kill the zombies that are on police station.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_three, "Check the sign.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_primary_four, "Go into the site of strange sound.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_secundary_one, "Complete in less than 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_secundary_two, "Kill 70 zombies");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_secundary_three, "Find the secret book.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_begin_message, "The police station will be a great shelter, it's worth the risk.\nKill all the zombies who are blocking the police station.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_begin_message2, "Clean the area of the police station killing all zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_kill_message, "Great, you managed... What is written on that board ???");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_kill_message2, "Check what is written on the board next to the police station.");
		// The name in this message is part of the story text and is kept as written.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_during_sign_message, "Rusthmor ?? Will be they have managed to survive ??");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_during_sign_message2, "It is impossible to get there, it's far away, you would have to go through several cities that must be invaded by zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_during_sign_message3, "And also, you do not know if they are still alive or even existed.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_sound_message, "This strange sound was that ???");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_sound_message2, "This sound does not seem to have come from far away, you check where came the sound.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_nine_pos_sound_message3, "Find where it came from the sound.");
		// Ingriville Mission Ten
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_number, "Mission Ten");
		// Mission ten asks for 160 kills in 8 minutes, 20 a minute. The secondary 70 in 2 minutes
		// is 35 a minute.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_name, "Super Zombie");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_primary_one, "Kill 160 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_primary_two, "Complete in less than 8 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_one, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_two, "Complete in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_three, "Complete the mission without firing a shot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_secundary_four, "Kill 70 zombies in less than 2 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_pos_shot_message, "Shots ??? What is going on ?");
		// The \n separates the warning from the order to defend.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_pos_movie_message, "Oh no, the shots attracted the zombies, a horde is coming our direction, get ready, because this is the big !!\nDefend yourself killing all zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_appears_zombie_message, "This zombie is huge !!!!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_ten_appears_zombie_message2, "Now your situation is complicated!");
		// Ingriville Mission Eleven
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_number, "Mission Eleven");
		// Mission eleven's primary goals read as a sequence: fight, go back to the station, then
		// find a working car. The later messages follow that order.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_name, "Run");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_one, "Complete in less than 9 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_two, "Fight with the super zombie.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_three, "Back to the police station.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_primary_four, "Find a car that runs.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_secundary_one, "Complete in less than 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_secundary_two, "Kill 120 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_secundary_three, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_begin_message, "He is coming, kill him.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_go_police_message, "He is very strong !!! Escape to the police station as fast as possible. he is slow, will not reach you.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_arrive_police_message, "Get out of this town, find a car that works. Maybe that car in front of you works.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_check_car_message, "It's not working !!! See if this car on your left will work.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_eleven_finalize_message, "It's working, but he's without gasoline, you will have to go until the fuel station.");
		// Ingriville Mission Twelve
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_number, "Mission Twelve");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_name, "Gasoline");
		// The "Scour 30 objects." objective counts searches, like the Searching_Count_Config
		// statistic.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_primary_one, "Arrive to the gas station.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_primary_two, "Complete in less than 10 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_one, "Kill 50 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_two, "Complete in less than 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_three, "Scour 30 objects.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_secundary_four, "Find the lost emerald.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_begin_message, "Go to the gas station, fast.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_appear_boss_message, "Go around he and continue in the direction of gas station, he is too slow to reach you.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_barrier_message, "You can delay the zombies blocking the way. Place that easel to block the passage.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_pos_barrier_message, "Very well, with this you gained enough time.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_twelve_careful_super_zombie_near, "Be careful, the super zombie must be near.");
		// Ingriville Mission Thirteen
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_number, "Mission Thirteen");
		// Mission thirteen has the largest kill goal of the story missions, 250 zombies.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_name, "Only Chance");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_one, "Complete in less than 10 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_two, "Find the gasoline gallon.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_three, "Defend yourself.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_primary_four, "Explode the gas station and kill the super zombie.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_secundary_one, "Kill 250 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_secundary_two, "Complete in less than 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_secundary_three, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_begin_message, "He is near !!!!\nFind a gasoline gallon as fast as possible.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_get_gallon_message, "Very well, now get back fast, before he arrive.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_appear_boss_message, "He is coming !!!! \nPrepare to defend yourself.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_pos_defende_message, "Finish this, attracts the super zombie to the gas station and explode it.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_pos_fire_gas_message, "Run !!! Will explode.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_finished_message, "Very well, you finished him !!!");
		// These two messages form a pair for the boss entering and leaving its position. Each is
		// its own key.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_boss_enter_trigger_message, "He is positioned, shoot the fuel tank before he exits.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_thirteen_boss_exit_trigger_message, "He exited, place he again.");
		// Ingriville Mission Fourteen
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_number, "Mission Fourteen");
		// Mission fourteen's collectible is the zombie skull, counted under
		// Collected_Zombie_Skull_Config in the statistics labels.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_name, "Going Back");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_primary_one, "Go back to police station.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_primary_two, "Complete in less than 10 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_one, "Kill 40 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_two, "Complete in less than 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_three, "Complete the mission without firing a shot.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_secundary_four, "Find the lost zombie skull.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fourteen_begin_message, "Go back to the police station.");
		// Ingriville Mission Fifteen
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_number, "Mission Fifteen");
		// 100 zombies in under 3 minutes works out to about 33 a minute, and the full secondary
		// goal is 220 kills within 7 minutes.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_name, "Immortal");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_primary_one, "Complete in less than 12 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_primary_two, "Put the gasoline in the car.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_primary_three, "Kill the super zombie.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_one, "Kill 220 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_two, "Complete with 100% health.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_three, "Complete in less than 7 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_secundary_four, "Kill 100 zombies in less than 3 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_begin_message, "Okay, put the gasoline in ...");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_appear_boss_message, "He survived the explosion !!! How he survived ??\nNot no choice, finish him !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_kill_boss_message, "Very well, you kill him. Now put the gasoline in the car and get out of here.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_filling_gasoline, "Stay here to put gasoline in the car, you need wait until the indicator is full.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_mission_fifteen_finalize_message, "Very well, get out of here.");
		// Super_zombie and Push are general terms with no mission in their keys, added at the end
		// of the story missions.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Super_zombie, "Super Zombie");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Push, "Push");

		// Ingriville Defensive Mission Translations
		// Ingriville Defensive Mission One
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_number, "Mission One");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_name, "Nightly Watcher");
		// "Resists for 4 minutes" is a survival time of 240 seconds. Later defensive missions ask
		// for 5 or 6 minutes, 300 or 360 seconds.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_primary_one, "Resists for 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_secundary_one, "Kill 100 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_secundary_two, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_secundary_three, "Finish with 100% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_begin_message, "The zombies are coming !!!!\nDefend the shelter whatever the cost.");
		// This mission's phase messages use lvl1 to lvl3 in their keys; later missions use level1,
		// level2 and so on.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_lvl1_message, "They do not stop coming !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_lvl2_message, "More zombies arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_lvl3_message, "They're stopping of come, very well !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_completed_message, "Congratulations, you completed the mission !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_arrived_message, "The zombies arrived, defend the shelter !!!");
		// Each defensive mission has its own barricade-destroyed key holding this same sentence. A
		// wording change must be repeated in every mission that has one.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_barrier_destroyed_message, "One barricade was destroyed, protect the others !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_quiet_message, "Repair the barricades, more zombies are coming !!!");
		// Ingriville Defensive Mission Two
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_name, "Protect The Supplies");
		// Name before number here, the reverse of mission one. Add order does not matter.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_number, "Mission Two");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_primary_one, "Resists for 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_secundary_one, "Kill 200 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_secundary_two, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_secundary_three, "Finish with 100% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_begin_message, "Many zombies are coming to attack the supermarket, defend it from the zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_level1_message, "More zombies are coming, be careful.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_level2_message, "You killed all them !!!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_arrived_message, "The zombies arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_completed_message, "Very well, you completed the mission.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_barrier_destroyed_message, "One barricade was destroyed, protect the others !!");
		// Ingriville Defensive Mission Three
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_number, "Mission Three");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_name, "Night Attack");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_primary_one, "Kill 140 zombies.");
		// Primary and secondary barricade goals differ in degree. The primary goal needs at least
		// two intact barricades; the secondary one needs all of them.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_primary_two, "Finish with at least two intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_one, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_two, "Finish with 100% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_three, "Finish in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_secundary_four, "Kill 100 zombies in less than 3 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_begin_message, "Beware, zombies are coming !!!\nGet ready.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_level1_message, "They arrived, kill all them !!!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_level3_message, "Missing a few zombies, you're almost there.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_fail_message, "Oh no, the zombies have destroyed the barricade.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_kill_remainder_message, "Kill the remainder zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_completed_message, "Very well, you completed the mission.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_barrier_destroyed_message, "One barricade was destroyed, protect the others !!");
		// Ingriville Defensive Mission Four
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_number, "Mission Four");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_name, "In The Middle Of Road");
		// Mission four asks for a 6-minute survival, 360 seconds, and adds a quiet-phase message
		// asking for repairs between attacks.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_primary_one, "Resists for 6 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_secundary_one, "Kill 180 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_secundary_two, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_secundary_three, "Finish with 100% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_begin_message, "Look, many zombies are coming your direction !!!\nGet ready.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_level1_message, "They arrived !!! Kill all the zombies !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_barrier_destroyed_message, "One barricade was destroyed, protect the others !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_quiet_message, "Repair the barricades, more zombies are coming !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_completed_message, "Very well, you completed the mission.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_arrived_message, "They arrived !!!");
		// Ingriville Defensive Mission Five
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_number, "Mission Five");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_name, "Police Station");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_primary_one, "Resists for 6 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_primary_two, "Kill 150 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_one, "Kill 250 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_two, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_three, "Finish with 100% of life.");
		// 140 zombies in under 4 minutes is 35 a minute, the same pace as the 70-in-2-minutes
		// goals of the story missions.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_secundary_four, "Kill 140 zombies in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_begin_message, "Get ready, many zombies are coming in your direction.\nProtect your position and good luck, you will need.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_hard_message, "Many zombies are arriving, Protect the barricades !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_expert_message, "Be careful, a huge group of zombies are come in your direction !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_quiet_message, "Repair the barricades, more zombies are coming !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_arrived_message, "They arrived !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_completed_message, "Very well, you completed mission !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_fail_message, "Oh no, you don't reached the objective.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_barrier_destroyed_message, "One barricade was destroyed, protect the others !!");
		// Ingriville Defensive Mission Six
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_number, "Mission Six");
		// Mission six adds two quiet-phase messages, quiet1 and quiet2, and two separate failure
		// messages: one for a lost barricade and one for a missed objective.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_name, "Defend Yourself");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_primary_one, "Resists for 5 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_primary_two, "Kill 140 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_primary_three, "Finish with at least two intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_one, "Kill 250 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_two, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_three, "Finish with 100% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_secundary_four, "Kill 140 zombies in less than 3 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_begin_message, "A huge group of zombies are coming in your direction, get ready.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_hard_message, "More zombies are coming, protect the barricades !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_failed_message, "Oh no, the zombies destroyed the barricade.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_objective_fail_message, "Oh no, you don't reached the objective.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_barrier_destroyed_message, "One barricade was destroyed, protect the others !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_zombies_arrived_message, "They arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_quiet1_message, "Repair the barricades, a new wave of zombies are almost arriving !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_quiet2_message, "Repair the barricades and get ready because many zombies are come !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_expert_message, "Many zombies arrived, good luck you will need !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_completed_message, "Very well, you completed mission !!");
		// Ingriville Defensive Mission Seven
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_number, "Mission Seven");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_name, "They Are Dangerous");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_primary_one, "Kill 230 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_primary_two, "Kill 130 zombies in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_primary_three, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_secundary_one, "Kill 180 zombies in less than 4 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_secundary_two, "Complete mission in less than 5 minutes.");
		// "All barricades with 80% of life" means, for example, that a barricade with 500 life
		// must keep at least 400.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_secundary_three, "Finish with all barricades with 80% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_begin_message, "They are coming !! Don't leave that they destroy the barricades. Be careful, they are dangerous.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_hard_message, "Defend the barricades !!! They arrived");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_expert_message, "More zombies are coming, protect yourself.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_complete_message, "Very well, you killed all them !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_barrier_fail_message, "Oh no, they destroyed the barricade.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_objective_fail_message, "Oh no, you don't reached the objective.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_arriving_message, "Caution, the zombies are arriving !!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_quiet_message, "It's so much quiet, have care.");
		// Ingriville Defensive Mission Eight
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_number, "Mission Eight");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_name, "Giant Waves");
		// Six wave-arrival messages and five wave-over messages are added, one for each of the
		// five gaps between six waves.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_primary_one, "Survive of 6 waves of zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_primary_two, "Kill 200 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_primary_three, "Finish with 2 intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_one, "Kill 300 zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_two, "Finish with all intact barricades.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_three, "Kill 130 zombies in less than 3 minutes.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_secundary_four, "Finish with 100% of life.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_begin_message, "They are coming !!! Get ready.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave1_message, "The first wave arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave2_message, "The second wave arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave3_message, "The third wave arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave4_message, "The fourth wave arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave5_message, "The fifth wave arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_wave6_message, "The sixth wave arrived !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable1_message, "The first wave is over !!!\nRepair the barricades before the second wave arrives.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable2_message, "The second wave is over !!!\nRepair the barricades, fast !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable3_message, "The thirth wave is over !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable4_message, "This wave was not anything compared with the next wave that will come !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_disable5_message, "Quick, repair the barricades !!!\nThe next wave is huge !!!");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_completed_message, "Very well, you survived all waves of zombies.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_barrier_fail_message, "Oh no, the zombies destroyed the barricade.");
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_objective_fail_message, "Oh no, you don't completed the objective.");
		// This barricade key starts with a lower-case i, unlike the other Ingriville keys, and
		// must be used with that spelling.
		this.dictionaryTerms.Add(TRANSLATABLE_TERMS.ingriville_defensive_mission_eight_barrier_destroyed, "One barricade was destroyed, protect the others !!");

        // OBB Messages
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_Need_Download_Message, "You need to perform an update of about 85 mb, it is recommended to use Wi-Fi connection. Do you want to continue?");
        // The OBB keys label each state of a game-data download: starting, waiting, connecting,
        // downloading, each pause reason, each failure reason, then completion. One string per
        // state.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_unknown, "Starting...");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_idle, "Waiting for download to start...");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_fetching_url, "Looking for resources to download...");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_connecting, "Connecting to the download server...");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_downloading, "Downloading resources");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_completed, "Download finished");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_network_unavailable, "Download paused because no network is available");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_network_setup_failure, "Download paused. Network failure");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_by_request, "Download paused");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_wifi_unavailable, "Download paused because Wi-Fi is unavailable");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_wifi_disabled, "Download paused because Wi-Fi is disabled");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_roaming, "Download paused because you are roaming");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_paused_sdcard_unavailable, "Download paused because the external storage is unavailable");
        // The two failure messages that name the store ask the player to download or update again.
        // The other failure messages do not.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_unlicensed, "Download failed because version is incorrect. Download or update again from Google Play");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_fetching_url, "Download failed because the resources could not be found. Download or update again from Google Play");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_sdcard_full, "Download failed because the external storage is full");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed_cancelled, "Download cancelled");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_state_failed, "Download failed");
        // These three strings use %1$s placeholders, not {0}. string.Format leaves %1$s untouched,
        // so string.Format("%1$s KB/s", 120) returns "%1$s KB/s". The value has to be put in by
        // text replacement: replacing "%1$s" with "120" gives "120 KB/s".
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_kilobytes_per_second, "%1$s KB/s");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_time_remaining, "Time remaining: %1$s");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_time_remaining_notification, "%1$s left");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_download_error, "Download error");
        // OBB_yes and OBB_no repeat the text of Yes and No under separate keys.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_yes, "Yes");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_no, "No");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_exit, "Exit");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_leave_the_download, "The download is in progress, you want exit?");
        // The two Wi-Fi texts are read together, as a question followed by what happens if the
        // player says no.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_wifi_1, "Would you like to enable downloading over mobile connections? Depending on your data plan, this may cost you money.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_wifi_2, "If you choose not to enable downloading over mobile connections, the download will automatically resume when wi-fi is available.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_resume_wifi, "Resume download");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_settings_wifi, "Wi-Fi settings");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_pause, "Pause Download");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_resume, "Resume Download");
        // OBB_text_button_cancel repeats the text of Cancel under a separate key.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.OBB_text_button_cancel, "Cancel");

        // Price Translations (Without $ symbol)
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_10000_price, "0.99");
        // Prices are strings in en-US notation with a dot for decimals, matching getCulture.
        // decimal.Parse("1.79", getCulture()) gives 1.79. A culture whose group separator is a
        // dot, such as pt-BR, would read the same string as 179.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_20000_price, "1.79");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_35000_price, "2.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_50000_price, "3.99");
        // Each price pairs with the Bonus_N_Gold text of the same amount. At the two ends, 10 000
        // gold costs 0.99 and 500 000 costs 14.99.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_75000_price, "4.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_100000_price, "6.29");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_150000_price, "8.49");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_200000_price, "9.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_250000_price, "10.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold_500000_price, "14.99");
        // Kit prices. The medic and learning kits are 0.99, and the investment, runner and
        // defensive kits are 1.99.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Aprendizado_Kit_price, "0.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Investiment_Kit_price, "1.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Runner_Kit_price, "1.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Kit_price, "1.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Medic_Kit_price, "0.99");
        // Ad-removal prices rise with the bundled gold: 3.99 alone, 4.99 with 20 000 gold, 7.99
        // with 100 000.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_price, "3.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_20000_price, "4.99");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Remove_Ads_100000_price, "7.99");

        // Premium Messages
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_products, "Loading products");
        // The \n moves the request to check the connection onto its own line.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Premium_data_outofdate, "It could not get all the current data. Some data may be old. \nPlease check your internet connection.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchasing, "Purchasing");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Problem_on_purchase, "An problem occurred on purchase this product premium. Try again later.");
        // {0} is a composite-format placeholder. string.Format(text, "Medic Kit") gives "The order
        // for the premium product Medic Kit is in processing. Wait for a moment." If text with
        // literal braces is added to a string like this, the braces must be doubled or
        // string.Format throws FormatException.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Order_is_processing, "The order for the premium product {0} is in processing. Wait for a moment.");
        // Premium messages come in pairs: a _title key for the dialog heading and a body key,
        // which often takes {0} for the product name.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Order_is_processing_title, "The order is in processing");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Your_purchase_was_canceled, "Your purchase was canceled.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_finalize_success, "Your purchase for the premium product {0} was successful.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_finalize_success_title, "Purchase completed successfully");
        // The body states that the product will be removed from the game; the removal is done
        // outside this method.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg, "Your purchase for the premium product {0} was canceled/refunded. This product will be removed from the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg_title, "Purchase canceled/refunded");
        // Same {0} rule as the other premium messages: one argument, the product name.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Item_sincronized_add, "The premium product {0} was synchronized and added to the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Item_sincronized_add_title, "Premium product synchronized");
        
        // Missions
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_Completed, "Mission Completed");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Finished, "Finished");

        // Cloud and Local Data Messages
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Loading_data, "Loading data");
        // Select_All shows just "All".
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_All, "All");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.No_Message, "No messages");
        // Date_two_dot_conflict ends with a colon, with the date to follow it.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Date_two_dot_conflict, "Last updated:");
        // The conflict dialog offers two choices, each with a label and an explanation key. The
        // local option overwrites cloud data and the cloud option overwrites local data, as the
        // texts say.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_save_game_title, "A conflict occurred while saving data in the cloud, you may have played a period offline or in other device. Select an option below to resolve the problem:");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_local_data, "Use local data");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_cloud_data, "Use cloud data");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_local_data_explanation, "By using this option all local data will be saved in the cloud, overwriting any data already existing in the cloud. Choose this option if the data of this device are your current game data.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Conflict_using_cloud_data_explanation, "By using this option all local data will be overwritten by the existing data in the cloud. The local data can not be recovered after this operation. Choose this option if the data of this device are not your current game data.");
        // Shown when the conflict dialog is cancelled. The text tells the player they will be
        // disconnected.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Dialog_conflict_has_been_canceled, "You canceled the conflict resolution operation for this reason you will be disconnected. Reconnect later and resolve conflicts to avoid problems in the saved game data in the cloud.");
        // General button words, each one word or a short phrase with no final punctuation.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Buy, "Buy");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Continue, "Continue");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Skip, "Skip");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Disconnect, "Disconnect");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Use_saving_data_in_the_cloud, "Use saving data in the cloud");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_want_disconnect, "You want to disconnect?");
        // A warning about playing on several devices at once, linked by its wording to the cloud
        // conflict dialog above.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Alert_can_occur_problem_multiple_devices_on_saved_cloud, "It is not recommended to play in more than one device at the same time, because conflicts can be generated in the saved game data.");

        // Reward Video Messages
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Reward_Video_Error_Message, "An error occurred while running video, check your internet connection and try again later.");
        // {0} takes the coin amount. string.Format(text, 50) gives "You have been rewarded 50
        // coins for watching video."
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Reward_Video_Sucessful_Message, "You have been rewarded {0} coins for watching video.");

        // Rating Messages
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Description_Rating, "Thank you for playing World of zombies, you would like to rate our game. Your rating is very important to improve increasingly the game.");
        // Three choices for the rating prompt, Rate, Not now and Never, followed by the thank-you
        // message.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Rating, "Rate");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_Now, "Not now");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Never, "Never");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Thank_Rating, "Thank you for your rating, have a great game !");

        // Ranking and Share Messages
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Achievements, "Achievements");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Share_with, "Share with");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.New_achievements_unlocked, "New achievements unlocked");
        // {0} takes the number of achievements. With the en-US culture, string.Format(culture,
        // text, 3) gives "You unlocked 3 new achievements. Go to the main menu for get the
        // rewards." An unformatted {0} uses the general format, so 1500 appears as "1500", without
        // a group separator.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_unlocked_X_new_achievements_Go_to_the_main_menu_for_get_the_rewards, "You unlocked {0} new achievements. Go to the main menu for get the rewards.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Gold, "Gold");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Score, "Score");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Deaths, "Deaths");
        // Two account messages: one reports a login problem and one asks the player to connect.
        // The second ends with a question for a yes/no answer.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Problem_on_loggin_google_account_not_connected, "An problem occurred on logging in google account, verify your internet connection and try again later.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_must_be_connected_on_google_account, "You must be connected on google account to access your game ranking. Do you want connect now?");

        // Select Mission (Mode and Map information)
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Ingriville_map_name, "Ingriville");
        // Map names for the select-mission screen.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Big_Rocke_map_name, "Big Rocke");
        
        // Mode Translations
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.History_mode_name, "Story");
        // Each mode has a name key and a description key.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.History_mode_description, "Meet John's story in the apocalyptic world.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_mode_name, "Defensive");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_mode_description, "Defend yourself, the zombies are coming.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Coming_Soon, "Coming Soon");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Completed, "Completed");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tap_To_Continue, "Tap the screen to continue");
        // Lock messages for missions and maps, with Coming_Soon and Map_Coming_Soon differing only
        // in capitalisation and a final period.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Mission_Block_Play_Previous_Mission, "This mission is blocked, to unblock you must play the previous missions.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Destroy_The_Barrier, "Destroy the barricade.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_a_Mode, "Select a Mode");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_a_Map, "Select a Map");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_a_Mission, "Select a Mission");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Map_Block_Play_Previous_Map, "This map is blocked, to unblock you must complete the previous map.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Map_Coming_Soon, "Coming soon.");

        
        // Initial

        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.An_problem_ocurred_load_obb, "An problem occurred on load game data, verify your internet connection and try again later.");
        // Several guide strings end with a trailing space, which is kept in the text a lookup
        // returns.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_google, "This button is used to log on and log off your google account, view account information and achievements of the game. ");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_reward_video, "Watch videos and get free coins in the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guider_config, "Here you can change settings sounds, graphics quality and language.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_share, "Here you can share and invite your friends to play World Of Zombies.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_gold_score, "Here is the number of current coins and score.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_exit, "Here you can exit the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_message, "Here you can see messages and notifications to the user. ");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_ranking, "Here you can see your ranking and of others players.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_achievment, "Here you can see your achievements and stats. ");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_want_make_the_tutorial, "Do you want make the tutorial ? You will learn the basics of the game.");
        // The two tutorial prompts are questions: one for a first run, one for an unfinished
        // tutorial.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_want_continue_the_tutorial, "You have not finished the tutorial. Do you want continue ?");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_play, "Click here to start playing.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_store, "Click here to access the store. The store has weapons, items and premium products. ");
        // Bullet capacity upgrade names. Need_Bullet_I refers to the first one by name.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullet_capacity_I, "Bullet Capacity I");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Bullet_capacity_II, "Bullet Capacity II");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Need_Bullet_I, "Need Bullet Capacity I");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Share_body, "I am playing {0}, play well.");


        // The two defensive-mode tutorial texts explain barricade repair and the red arrow that
        // points to the barricade under attack.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Tutorial_Barrier, "To recover life of barricade, you must approach to barricade and then the barricade is going to recover life. When you approach to barricade, the life of barricade is shown.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Defensive_Tutorial_DABS, "To help you to identify which barricade is under attack of zombies, there a red arrow near the character. It is going to show which barricade is under attack.");
        // Single-word labels for results and pause-menu buttons.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Results, "Results");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Resume, "Resume");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Options, "Options");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Exit, "Exit");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Restart, "Restart");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Select_mission, "Select Mission");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Reward, "Reward");

        // Shown when local data cannot be loaded. The text tells the player to clear the app data
        // or reinstall.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Wrong_ID_Version_Message, "Error loading local data, please clean the data files of application or reinstall the game and try again.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_Accessible, "Not accessible.");
        // A second confirmation for the Select Mission menu, with different wording and key from
        // You_Sure_You_Want_To_Go_Select_Mission_Menu above.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Select_Mission_Menu, "Are you sure want go back to the Select Mission menu ?");

        // Guide texts with a _part_2 suffix continue the guide entries of the same name added
        // earlier.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_tutorial, "Click here if you want to make the tutorial again.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_store_part_2, "You can manager your items, add upgrades for your weapon, buy bullets and premium products.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_google_part_2, "If you are logged, the game will be saved in the cloud.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_message_part_2, "Messages about unlocked achievements, premium products and other important subjects.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_achievment_part_2, "When the NEW tag appears, you concluded any achievement and you can get your reward.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_main_menu_store_final, "Click on the Store.");

        // Ammo messages: two for cartridge purchases and two for a mission that is about to load.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Enough_space_cartridge, "You do not have enough space for this cartridge.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_have_a_gun_cartridge, "You do not have a gun for this cartridge.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_have_bullets_loading_mission, "Your weapons are out of ammo, you want to buy ammo ?");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Not_have_enought_cartridge_loading_mission, "Your weapons are low on ammo, you want to buy more ammo ?");
        // Another confirmation question, this one for going back to the game.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Sure_You_Want_To_Go_Back_To_The_Game, "Are you sure want go back to the game ?");


        // Store weapon guide, shown in sequence, with one line for each of the three weapon
        // categories.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_1, "In this menu are all weapons in the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_2, "You can buy guns, bullets, make improvements in your weapons and equip it.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_3, "Weapons are divided into three categories, primary, secondary and white.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_primary_1, "The primary weapons have the greater firepower.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_secondary_1, "Secondary weapons have less firepower.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_weapon_white_1, "The white weapons are the weapons used in melee fights.");

        // Store item guide. It describes the split between single-use items and items that last
        // for a period, the second kind being the ones that use the Duration label.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_1, "In this menu are all of your items, it may be single use or duration.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_2, "Duration items while activated apply a bonus to the character.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_3, "At the end of the time these items are removed from inventory.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_4, "Single use items can be used only once.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_items_5, "All items can be used in the game through the inventory.");

        // Store premium guide, one sentence for each kind of premium product: coins, kits and ad
        // removal.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_1, "In this menu you can purchase premium products to enhance your experience in the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_2, "Here you can buy coins in the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_3, "Kits with various items that help you in the game.");
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Guide_store_premium_4, "Here you can buy items to remove advertisements from the game.");

        // Final guide message, added near the end of the method.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.Tutorial_guide_final_message, "The tutorial is finished, have a good game.");
        // The death message states the penalty only as text: "-40% score" means, for example, that
        // 1000 score becomes 600. Nothing in this method applies the reduction.
        this.dictionaryTerms.Add(TRANSLATABLE_TERMS.You_Died_Lost_Score_Message, "You died(-40% score)");
	}
}
