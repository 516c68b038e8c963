/*
 * Stores fixed lookup tables for a set of weapons and combines them. Per weapon, it holds a base
 * price, damage, shots per minute, cartridge size and cartridge price. For each weapon and upgrade
 * pair, it holds the amounts that upgrade adds to efficiency, bullets, rpm and gold.
 * getBonusUpgrade is the one table of upgrade deltas: getBonusAndPriceUpgrade applies a single
 * upgrade to the caller's values, and calculateBonusUpgrade applies every equipped entry of a list
 * and drops the gold. getUpgradeDamage loads the base stats from the per-weapon tables, then adds
 * the equipped bonuses on top. No state is kept between calls, and every result comes back through
 * a return value or a ref parameter.
 */
using System.Collections.Generic;
using Fenvario;

/// <summary>
/// Static class with no fields, so its methods need no setup and can be called in any order.
/// </summary>
public static class UPGRADE_BONUS
{
    /// <summary>
    /// Adds the effect of one upgrade to the four values passed in, gold included, without checking
    /// whether it is equipped. Values are incremented, not replaced, so the caller must start them
    /// at the figures it wants added to, such as zero for a pure delta. Example: AK_47 with
    /// Upgrade_II, starting from efficiency 0 and gold 0, ends with efficiency 12 and gold 9000,
    /// while bullets and rpm keep whatever the caller passed.
    /// </summary>
    public static void getBonusAndPriceUpgrade(WEAPON_NAMES name ,WEAPON_UPGRADES upgrades, ref float efficiency, ref int bullets, ref float gold, ref int rpm)
    {
      
        // Plain delegation; a weapon or upgrade with no case in the table comes back with all four
        // values exactly as they went in.
        getBonusUpgrade(name, upgrades, ref efficiency, ref bullets, ref gold, ref rpm);

    }

    /// <summary>
    /// Sums the bonuses of the equipped entries of a list into efficiency, bullets and rpm. Like
    /// getBonusAndPriceUpgrade, it adds to whatever the caller passes, so reusing the same
    /// variables across calls keeps stacking. Gold has no parameter here: each upgrade's gold is
    /// written to a throwaway local and lost.
    /// </summary>
    public static void calculateBonusUpgrade(WEAPON_NAMES name, List<WeaponUpgrade> upgrades, ref float efficiency, ref int bullets, ref int rpm)
    {
        // An empty list skips the loop and leaves all three values untouched. A null list throws
        // NullReferenceException at upgrades.Count, because nothing checks for it. Duplicate
        // entries are each applied, so the same upgrade listed twice and equipped gives its bonus
        // twice.
        for ( int i=0; i < upgrades.Count; i++ )
        {
            // Entries whose isEquipped is false contribute nothing at all, so unequipping an
            // upgrade removes its bonus from the next calculation.
            if ( upgrades[i].isEquipped() )
            {
                // A fresh zero each pass, needed only because getBonusUpgrade takes gold by ref;
                // the value never leaves this block.
                float _tempGold = 0;
                // Each equipped upgrade stacks on the running totals. Example: M4 with Upgrade_I
                // and Upgrade_II both equipped adds efficiency 6+8=14 and rpm 10+12=22.
                getBonusUpgrade(name, upgrades[i].getUpgrade(), ref efficiency, ref bullets, ref _tempGold,ref rpm);
            }
        }
      
    }

    /// <summary>
    /// The single table of upgrade effects, keyed first by weapon, then by upgrade. Each case only
    /// adds to the ref values it names, and the rest keep the caller's values. Tiers do not replace
    /// one another: every tier passed in adds its own full amount. It is private, so it is reached
    /// only through getBonusAndPriceUpgrade and calculateBonusUpgrade, and any new weapon or
    /// upgrade effect has to be added here.
    /// </summary>
    private static void getBonusUpgrade(WEAPON_NAMES name, WEAPON_UPGRADES upgrades, ref float efficiency, ref int bullets, ref float gold, ref int rpm)
    {
        // There is no default branch, so a weapon without a case adds nothing to any of the four
        // values.
        switch ( name )
        {
            // AK_47 upgrades change only efficiency and gold. None adds rpm, and there is no
            // Bullets case, so Bullets_I and Bullets_II leave the AK_47 unchanged.
            case WEAPON_NAMES.AK_47:
                // Inner switches have no default either; any upgrade not listed under a weapon
                // passes through with no change.
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        // All five AK_47 tiers together add 8+12+15+18+23=76 efficiency, and
                        // 5500+9000+11500+15000+18500=59500 gold.
                        efficiency += 8;
                        gold += 5500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 12;
                        gold += 9000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 15;
                        gold += 11500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 18;
                        gold += 15000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 23;
                        gold += 18500;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 7;
                        gold += 6000;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 8;
                        gold += 6500;
                        break;
                    // Adding zero here behaves the same as having no case for Suporte: every value
                    // stays as it came in.
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    // Lanterna and Silenciador touch only gold here and add zero, so for the AK_47
                    // they change nothing.
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 0;
                        break;
                }
                // Ends the weapon lookup once its inner switch is done; C# does not allow one case
                // section to fall into the next.
                break;
            // M4 is the first weapon here whose tiers also raise rpm, by 10 to 15 per tier, and
            // whose Silenciador adds both gold and efficiency.
            case WEAPON_NAMES.M4:

                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        rpm += 10;
                        gold += 5500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 8;
                        rpm += 12;
                        gold += 7500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 14;
                        rpm += 12;
                        gold += 10500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 16;
                        rpm += 15;
                        gold += 13000;
                        break;
                    // Bullets_I raises only bullets, by 10. getUpgradeDamage adds that to the
                    // cartridge size, so the M4's 30 becomes 40.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 5000;
                        bullets += 10;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 6;
                        gold += 4300;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 7;
                        gold += 5500;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 0;
                        break;
                    // For the M4, Silenciador adds 3 efficiency and 2000 gold, unlike the AK_47
                    // entry above, which adds nothing.
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 2000;
                        efficiency += 3;
                        break;
                }
                break;
            // MP5 tiers raise rpm except Upgrade_III, which adds efficiency and gold only. Note
            // that Upgrade_IV adds less efficiency (8) than Upgrade_III (10).
            case WEAPON_NAMES.MP5:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 4;
                        rpm += 12;
                        gold += 3500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 5;
                        rpm += 15;
                        gold += 5500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 10;
                        gold += 8500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 8;
                        rpm += 12;
                        gold += 10000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 12;
                        rpm += 10;
                        gold += 13000;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 4;
                        gold += 2800;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 7;
                        gold += 4500;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 1500;
                        efficiency += 2;
                        break;
                    // MP5 has both Bullets tiers. Equipping both adds 5+15=20 bullets, so
                    // getUpgradeDamage turns its 30-round cartridge into 50, and the gold figures
                    // add to 3500+7500=11000.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 3500;
                        bullets += 5;
                        break;
                    case WEAPON_UPGRADES.Bullets_II:
                        gold += 7500;
                        bullets += 15;
                        break;
                }
                break;
            case WEAPON_NAMES.AUG_A3:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        rpm += 12;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 7;
                        rpm += 15;
                        gold += 8000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 10;
                        rpm += 15;
                        gold += 12000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 14;
                        rpm += 25;
                        gold += 15000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    // AUG_A3 Bullets_I and Bullets_II add 10 and 15; both equipped turn the
                    // 30-round cartridge into 55.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 4500;
                        bullets += 10;
                        break;
                    case WEAPON_UPGRADES.Bullets_II:
                        gold += 8000;
                        bullets += 15;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 5;
                        gold += 3500;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 7;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 0;
                        break;
                }
                break;
            // FN_FAL's Upgrade_II adds less efficiency (5) than Upgrade_I (6), but also adds 15
            // rpm. Rpm comes only from tiers II and III.
            case WEAPON_NAMES.FN_FAL:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        gold += 2500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 5;
                        rpm += 15;
                        gold += 4500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 8;
                        gold += 7000;
                        rpm += 20;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 15;
                        gold += 11000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 3500;
                        bullets += 5;
                        break;
                    case WEAPON_UPGRADES.Bullets_II:
                        gold += 6200;
                        bullets += 10;
                        break;
                    // FN_FAL is the only weapon where Foregrip raises rpm, by 10.
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 4;
                        rpm += 10;
                        gold += 3800;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 7;
                        gold += 4500;
                        break;
                    // FN_FAL is also the only weapon whose Suporte adds nonzero values, 11
                    // efficiency and 8500 gold; every other weapon's Suporte case adds zero.
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 11;
                        gold += 8500;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 500;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 0;
                        break;
                }
                break;
            // G36C has nonzero values in all five tiers. Together they add 6+9+12+14+17=58
            // efficiency, 10+14+16+18+20=78 rpm and 6500+9000+13000+17000+22000=67500 gold.
            case WEAPON_NAMES.G36C:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        rpm += 10;
                        gold += 6500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 9;
                        rpm += 14;
                        gold += 9000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 12;
                        gold += 13000;
                        rpm += 16;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 14;
                        rpm += 18;
                        gold += 17000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 17;
                        gold += 22000;
                        rpm += 20;
                        break;
                    // G36C bullet upgrades add 5 and 10; with both equipped, getUpgradeDamage
                    // reports a 45-round cartridge from the base 30.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 5500;
                        bullets += 5;
                        break;
                    case WEAPON_UPGRADES.Bullets_II:
                        gold += 8500;
                        bullets += 10;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 5;
                        gold += 4200;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 8;
                        gold += 6000;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 1800;
                        efficiency += 2;
                        break;
                }
                break;
            case WEAPON_NAMES.M5:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 5;
                        gold += 4500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 8;
                        gold += 7000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 10;
                        gold += 12000;
                        break;
                    // Upgrade_IV and Upgrade_V add zero for the M5, so tiers beyond III do not
                    // change its stats.
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 5800;
                        bullets += 2;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 0;
                        break;
                }
                break;
            // For the Beretta, every case adds nothing except Lanterna's 400 gold. Its damage,
            // cartridge and rpm in getUpgradeDamage therefore stay at the base values whatever is
            // equipped.
            case WEAPON_NAMES.Beretta:
                switch ( upgrades )
                {
                    // A case with only a break behaves like a missing case: nothing changes.
                    case WEAPON_UPGRADES.Upgrade_I:
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Bullets_I:
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        break;
                }
                break;
            case WEAPON_NAMES.Caracal_F:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 3;
                        rpm += 4;
                        gold += 1500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 4;
                        rpm += 6;
                        gold += 2300;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 7;
                        rpm += 10;
                        gold += 3200;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 9;
                        rpm += 10;
                        gold += 6500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    // Bullets_I adds 3 rounds to the Caracal_F's base cartridge of 17. There is no
                    // Bullets_II case for it.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 2200;
                        bullets += 3;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 3;
                        gold += 1800;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 5;
                        gold += 2100;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 1100;
                        efficiency += 2;
                        break;
                }
                break;
            // Desert_Eagle_Gold has nonzero values in all five tiers, adding 7+10+12+15+20=64
            // efficiency in total; none of its upgrades touch rpm.
            case WEAPON_NAMES.Desert_Eagle_Gold:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 7;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 10;
                        gold += 8500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 12;
                        gold += 10000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 15;
                        gold += 12500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 20;
                        gold += 16000;
                        break;
                    // Bullet gains here are small, 1 and 2. Both equipped take the base cartridge
                    // of 8 to 11.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 2500;
                        bullets += 1;
                        break;
                    case WEAPON_UPGRADES.Bullets_II:
                        gold += 3700;
                        bullets += 2;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 5;
                        gold += 3500;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        break;
                }
                break;
            // Desert_Eagle mirrors the gold variant, except that Upgrade_V adds nothing and there
            // is no Bullets_II case, so its cartridge can reach at most 10.
            case WEAPON_NAMES.Desert_Eagle:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        gold += 4500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 9;
                        gold += 7000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 13;
                        gold += 10000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 15;
                        gold += 13000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 2200;
                        bullets += 2;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 5;
                        gold += 4000;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        break;
                }
                break;
            // Glock_G25 tiers raise only efficiency, never rpm; all five together add
            // 4+6+9+13+18=50. Foregrip, Mira and Suporte add nothing.
            case WEAPON_NAMES.Glock_G25:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 4;
                        gold += 2200;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 6;
                        gold += 3000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 9;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 13;
                        gold += 7500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 18;
                        gold += 9000;
                        break;
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 2200;
                        bullets += 3;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        break;
                }
                break;
            case WEAPON_NAMES.Revolver_Python:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 9;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 12;
                        gold += 7500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 15;
                        gold += 10500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 22;
                        gold += 14000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Silenciador:
                        break;
                }
                break;
            // Uzi Upgrade_I adds no rpm, while tiers II to IV add 10, 12 and 18, for 40 rpm in
            // total on top of the base 490.
            case WEAPON_NAMES.Uzi:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        gold += 6000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 8;
                        rpm += 10;
                        gold += 11000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 11;
                        rpm += 12;
                        gold += 15000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 12;
                        rpm += 18;
                        gold += 20000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    // Uzi bullet upgrades add 5 and 15; both equipped take its base cartridge of
                    // 40 to 60.
                    case WEAPON_UPGRADES.Bullets_I:
                        gold += 2500;
                        bullets += 5;
                        break;
                    case WEAPON_UPGRADES.Bullets_II:
                        gold += 8000;
                        bullets += 15;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 5;
                        gold += 4000;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Lanterna:
                        gold += 400;
                        break;
                    // Uzi Silenciador adds 3 efficiency and 2200 gold, the largest Silenciador
                    // figures in the table.
                    case WEAPON_UPGRADES.Silenciador:
                        gold += 2200;
                        efficiency += 3;
                        break;
                }
                break;
            // From here on, the weapons have no Bullets, Lanterna or Silenciador cases, so those
            // upgrades add nothing to them. getCartridgeWeapon also gives them 0, so any cartridge
            // they report is 0.
            case WEAPON_NAMES.Bastao_Baseball:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 3;
                        gold += 1500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 5;
                        rpm += 4;
                        gold += 3000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 7;
                        rpm += 6;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 14;
                        gold += 9500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;

                }
                break;
            case WEAPON_NAMES.Bastao_Baseball_Espinhos:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 4;
                        gold += 3200;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 7;
                        gold += 5000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 10;
                        gold += 8000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 11;
                        rpm += 10;
                        gold += 11500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                    
                }
                break;
            // Espada has nonzero values in all five tiers. Rpm comes only from Upgrade_II and
            // Upgrade_V, adding 5 and 10.
            case WEAPON_NAMES.Espada:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 6;
                        gold += 4500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 8;
                        rpm += 5;
                        gold += 7500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 13;
                        gold += 10000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 16;
                        gold += 14000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 18;
                        rpm += 10;
                        gold += 18000;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                }
                break;
            // Faca Upgrade_I adds 400 gold, the smallest Upgrade_I gold figure in the table. Rpm
            // comes only from Upgrade_IV.
            case WEAPON_NAMES.Faca:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 2;
                        gold += 400;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 4;
                        gold += 1100;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 6;
                        gold += 2200;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 8;
                        rpm += 10;
                        gold += 4000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                }
                break;
            // Facao gains rpm from Upgrade_I and Upgrade_III, 5 each, so both equipped add 10 to
            // its base 115.
            case WEAPON_NAMES.Facao:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 4;
                        gold += 2800;
                        rpm += 5;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 7;
                        gold += 4500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 8;
                        rpm += 5;
                        gold += 6500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 11;
                        gold += 9000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                }
                break;
            // Machado tiers raise only efficiency, 5+8+13+15+18=59 in total, which
            // getUpgradeDamage adds to the base 29 for a damage of 88.
            case WEAPON_NAMES.Machado:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 5;
                        gold += 3500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 8;
                        gold += 5500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 13;
                        gold += 8000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 15;
                        gold += 11000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 18;
                        gold += 15000;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                }
                break;
            case WEAPON_NAMES.Taco_Golfe:
                switch ( upgrades )
                {
                    case WEAPON_UPGRADES.Upgrade_I:
                        efficiency += 3;
                        gold += 900;
                        break;
                    case WEAPON_UPGRADES.Upgrade_II:
                        efficiency += 6;
                        gold += 2000;
                        break;
                    case WEAPON_UPGRADES.Upgrade_III:
                        efficiency += 10;
                        rpm += 10;
                        gold += 3500;
                        break;
                    case WEAPON_UPGRADES.Upgrade_IV:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Upgrade_V:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Foregrip:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Mira:
                        efficiency += 0;
                        gold += 0;
                        break;
                    case WEAPON_UPGRADES.Suporte:
                        efficiency += 0;
                        gold += 0;
                        break;
                }
                break;

        }

    }

    //retorna o preco das armas
    public static float getPriceWeapon(WEAPON_NAMES weapon)
    {
        // Base price per weapon, separate from the upgrade gold above. Any enum value without a
        // case reaches default and returns 0 rather than throwing.
        switch ( weapon )
        {
            case WEAPON_NAMES.AK_47:
                return 28000;
            case WEAPON_NAMES.AUG_A3:
                return 14000;
            case WEAPON_NAMES.FN_FAL:
                return 3500;
            case WEAPON_NAMES.G36C:
                return 35000;
            case WEAPON_NAMES.M4:
                return 20000;
            case WEAPON_NAMES.M5:
                return 9000;
            case WEAPON_NAMES.MP5:
                return 6000;
            case WEAPON_NAMES.Beretta:
                return 1500;
            case WEAPON_NAMES.Caracal_F:
                return 4000;
            case WEAPON_NAMES.Desert_Eagle_Gold:
                return 18000;
            case WEAPON_NAMES.Desert_Eagle:
                return 9500;
            case WEAPON_NAMES.Glock_G25:
                return 6200;
            case WEAPON_NAMES.Revolver_Python:
                return 13000;
            case WEAPON_NAMES.Uzi:
                return 25000;
            case WEAPON_NAMES.Bastao_Baseball:
                return 3500;
            case WEAPON_NAMES.Bastao_Baseball_Espinhos:
                return 7000;
            case WEAPON_NAMES.Espada:
                return 18000;
            case WEAPON_NAMES.Faca:
                return 600;
            case WEAPON_NAMES.Facao:
                return 5000;
            case WEAPON_NAMES.Machado:
                return 10500;
            case WEAPON_NAMES.Taco_Golfe:
                return 2200;
            // An unlisted weapon gets 0 here, so callers cannot tell a missing entry from a zero
            // price.
            default:
                return 0;
        }

    }
    //retorna o dano das armas
    public static float getDamageWeapon(WEAPON_NAMES weapon)
    {
        // Base damage per weapon. getUpgradeDamage starts from this value and adds the efficiency
        // bonuses from getBonusUpgrade, so efficiency acts in the same units as this damage.
        switch ( weapon )
        {
            case WEAPON_NAMES.AK_47:
                return 34;
            case WEAPON_NAMES.AUG_A3:
                return 22;
            case WEAPON_NAMES.FN_FAL:
                return 31;
            case WEAPON_NAMES.G36C:
                return 30;
            case WEAPON_NAMES.M4:
                return 28;
            case WEAPON_NAMES.M5:
                return 18;
            case WEAPON_NAMES.MP5:
                return 23;
            case WEAPON_NAMES.Beretta:
                return 18;
            case WEAPON_NAMES.Caracal_F:
                return 20;
            case WEAPON_NAMES.Desert_Eagle_Gold:
                return 60;
            case WEAPON_NAMES.Desert_Eagle:
                return 45;
            case WEAPON_NAMES.Glock_G25:
                return 27;
            case WEAPON_NAMES.Revolver_Python:
                return 80;
            case WEAPON_NAMES.Uzi:
                return 17;
            case WEAPON_NAMES.Bastao_Baseball:
                return 18;
            case WEAPON_NAMES.Bastao_Baseball_Espinhos:
                return 26;
            case WEAPON_NAMES.Espada:
                return 40;
            case WEAPON_NAMES.Faca:
                return 12;
            case WEAPON_NAMES.Facao:
                return 21;
            case WEAPON_NAMES.Machado:
                return 29;
            case WEAPON_NAMES.Taco_Golfe:
                return 15;
            // An unlisted weapon gets 0 damage, and getUpgradeDamage would then report only its
            // bonuses.
            default:
                return 0;
        }

    }

    /// <summary>
    /// Base rate of fire, in shots per minute. getUpgradeDamage adds the rpm bonuses to this value,
    /// for example the M4's 600 plus 10 from Upgrade_I, giving 610.
    /// </summary>
    public static int getShotPerMinute(WEAPON_NAMES weapon)
    {

        switch ( weapon )
        {
            case WEAPON_NAMES.AK_47:
                return 520;
            case WEAPON_NAMES.AUG_A3:
                return 710;
            case WEAPON_NAMES.FN_FAL:
                return 585;
            case WEAPON_NAMES.G36C:
                return 590;
            case WEAPON_NAMES.M4:
                return 600;
            case WEAPON_NAMES.M5:
                return 47;
            case WEAPON_NAMES.MP5:
                return 630;
            case WEAPON_NAMES.Beretta:
                return 145;
            case WEAPON_NAMES.Caracal_F:
                return 160;
            case WEAPON_NAMES.Desert_Eagle_Gold:
                return 80;
            case WEAPON_NAMES.Desert_Eagle:
                return 75;
            case WEAPON_NAMES.Glock_G25:
                return 170;
            case WEAPON_NAMES.Revolver_Python:
                return 64;
            case WEAPON_NAMES.Uzi:
                return 490;
            case WEAPON_NAMES.Bastao_Baseball:
                return 100;
            case WEAPON_NAMES.Bastao_Baseball_Espinhos:
                return 100;
            case WEAPON_NAMES.Espada:
                return 95;
            case WEAPON_NAMES.Faca:
                return 110;
            case WEAPON_NAMES.Facao:
                return 115;
            case WEAPON_NAMES.Machado:
                return 100;
            case WEAPON_NAMES.Taco_Golfe:
                return 94;
            // An unlisted weapon gets a rate of 0.
            default:
                return 0;
        }

    }
    //returns the ammount of ammo in cartridge for the weapon
	public static int getCartridgeWeapon(WEAPON_NAMES weapon)
    {
        // Only the weapons from AK_47 to Uzi have cases. The rest, Bastao_Baseball through
        // Taco_Golfe, fall to default and get 0, and they have no Bullets bonuses to raise it.
        switch ( weapon )
        {
            case WEAPON_NAMES.AK_47:
                return 30;
            case WEAPON_NAMES.AUG_A3:
                return 30;
            case WEAPON_NAMES.FN_FAL:
                return 20;
            case WEAPON_NAMES.G36C:
                return 30;
            case WEAPON_NAMES.M4:
                return 30;
            case WEAPON_NAMES.M5:
                return 6;
            case WEAPON_NAMES.MP5:
                return 30;
            case WEAPON_NAMES.Beretta:
                return 13;
            case WEAPON_NAMES.Caracal_F:
                return 17;
            case WEAPON_NAMES.Desert_Eagle_Gold:
                return 8;
            case WEAPON_NAMES.Desert_Eagle:
                return 8;
            case WEAPON_NAMES.Glock_G25:
                return 15;
            case WEAPON_NAMES.Revolver_Python:
                return 6;
            case WEAPON_NAMES.Uzi:
                return 40;
            // A cartridge of 0 is the only value these unlisted weapons ever report through
            // getUpgradeDamage.
            default:
                return 0;
        }
    }
    //returns the price of an ammo cartridge for the weapon
    public static float getCartridgePrice(WEAPON_NAMES weapon)
    {
        // Covers the same weapons as getCartridgeWeapon; every other weapon gets 0. Nothing here
        // combines this value with the upgrade tables.
        switch ( weapon )
        {
            case WEAPON_NAMES.AK_47:
                return 185;
            case WEAPON_NAMES.AUG_A3:
                return 165;
            case WEAPON_NAMES.FN_FAL:
                return 120;
            case WEAPON_NAMES.G36C:
                return 200;
            case WEAPON_NAMES.M4:
                return 170;
            case WEAPON_NAMES.M5:
                return 145;
            case WEAPON_NAMES.MP5:
                return 130;
            case WEAPON_NAMES.Beretta:
                return 70;
            case WEAPON_NAMES.Caracal_F:
                return 100;
            case WEAPON_NAMES.Desert_Eagle_Gold:
                return 150;
            case WEAPON_NAMES.Desert_Eagle:
                return 140;
            case WEAPON_NAMES.Glock_G25:
                return 125;
            case WEAPON_NAMES.Revolver_Python:
                return 140;
            case WEAPON_NAMES.Uzi:
                return 180;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Computes the final damage, cartridge size and rpm for a weapon and its upgrade list. Unlike
    /// the bonus methods, it first overwrites all three outputs with the base values, so incoming
    /// values are ignored and repeated calls give the same result. Gold from the upgrades is not
    /// reported.
    /// </summary>
    public static void getUpgradeDamage(WEAPON_NAMES weapon ,List<WeaponUpgrade> upgrade ,ref float damage, ref int cartridge,ref int weaponRPM)
    {

        // The base values have to be set before the bonuses are added below. An unlisted weapon
        // starts all three at 0.
        damage = getDamageWeapon(weapon);
        cartridge = getCartridgeWeapon(weapon);
        weaponRPM = getShotPerMinute(weapon);
        // The bonuses are summed into zeroed locals, because calculateBonusUpgrade adds to
        // whatever it is given; this keeps the bonus totals apart from the base values until the
        // final additions.
        float _tempDamage = 0;
        int _tempBullets=0;
        int _tempRPM=0;

        // Only equipped entries count here, and a null list throws at this call.
        calculateBonusUpgrade(weapon, upgrade, ref _tempDamage, ref _tempBullets,ref _tempRPM);

        // Example: AK_47 with Upgrade_I and Mira equipped and Upgrade_II unequipped gives damage
        // 34+8+8=50, cartridge 30 and rpm 520, since none of those upgrades touch bullets or rpm.
        damage += _tempDamage;
        // Example: M4 with Bullets_I equipped ends with a cartridge of 30+10=40.
        cartridge += _tempBullets;
        // Example: AUG_A3 with Upgrade_I equipped ends at 710+12=722 rpm.
        weaponRPM += _tempRPM;
    }
}
