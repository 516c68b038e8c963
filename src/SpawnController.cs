/*
 * Spawns zombies and drops items for the scene, through the static reference set in Awake. Start
 * first removes the primary cartridge item when there is no primary weapon. It then picks the
 * ISpawnMode that places zombies and turns each rarity tier into a cumulative weight range. Update
 * spawns through that mode while the player can move, keeping the zombie count between a minimum
 * and a maximum. The counts it checks change only through addZombieInScene and
 * removeZombieInScene. StaticPointsMode reads the static points and concentration settings back
 * from this instance.
 */
using UnityEngine;

public class SpawnController : MonoBehaviour
{
    public static SpawnController reference;

    //Modo de spawn...
    public SpawnModes mode = SpawnModes.PlayerPoints;
    //Parametros para zombies...
    public float maxZombies;
    public float minZombies;
    public float delaySpawn;
    //Concentra spawn
    public bool concentrateSpawn;
    public int minConcentrate;
    public int maxConcentrate;
    //Quantidade de zombies depois que atingir a Spawn Area (CONTADOR DE SPAWN ROUND)
    public int limitZombieSpawned = -1;
    //Zombie level appearance, intensidade...
    public float zombieLAComum;
    public float zombieLAMedio;
    public float zombieLARaro;
    public GameObject[] zombies;
    /// <summary>
    /// Parallel to zombies: entry i gives the rarity tier of zombies[i].
    /// </summary>
    public levelAppearanceZombie[] zombiesLevelAppearance;

    //Parametros para itens...
    //Item level appearance, intensidade...
    public float itemLA_Muito_Comum;
    public float itemLA_Comum;
    public float itemLA_Pouco_Comum;
    public float itemLA_Mediano;
    public float itemLA_Acima_Do_Normal;
    public float itemLA_Alto;
    public float itemLA_Muito_Alto;
    public float itemLA_Raro;
    public float itemLA_Muito_Raro;
    public float itemLA_Extremamente_Raro;
    public float itemLA_Rarissimo;
    public float itemLA_Extremamente_Rarissimo;
    public float itemLA_Absurdamente_Rarissimo;
    public GameObject[] itens;
    /// <summary>
    /// Parallel to itens, and trimmed together with it in needRemovePrimaryCartridgeItem.
    /// </summary>
    public levelAppearanceItem[] itemLevelAppearence;

    public Transform[] staticPointsObjects;
    
    public GameObject particleBulletCollision;    
    public GameObject explosionItemDynamite;

    public int indexPrimaryCartridgeItem;

    public bool enableSpawn = true;
    public bool spawnZombies = true;
    public bool spawnItens = true;
    public bool applyZombieStats = true;

    private ISpawnMode modeInstance;
    private int actualZombieInScene;
    private float countZombieTimeSpawn;
    private bool readyToSpawn;
    private SpawnListener listener;

    /// <summary>
    /// Cumulative ranges built in Start: item i covers minValueRandomItem[i] to
    /// maxValueRandomItem[i].
    /// </summary>
    private float[] minValueRandomItem;
    private float[] maxValueRandomItem;

    private float[] minValueRandomZombie;
    private float[] maxValueRandomZombie;

    void Awake()
    {
        reference = this;
    }
    /// <summary>
    /// Builds arrays one entry shorter that skip indexPrimaryCartridgeItem; with five items and
    /// index 2 it keeps entries 0, 1, 3 and 4.
    /// </summary>
    void needRemovePrimaryCartridgeItem()
    {
        if (WeaponReference.primaryWeaponReference == null)
        {
            GameObject[] ng = new GameObject[itens.Length - 1];
            levelAppearanceItem[] lg = new levelAppearanceItem[itemLevelAppearence.Length - 1];

            int count = 0;
            for (int i = 0; i < ng.Length; i++)
            {
                // Skips the removed index once; every later entry shifts down by one.
                if (count == indexPrimaryCartridgeItem)
                {
                    count++;
                }
                ng[i] = itens[count];
                lg[i] = itemLevelAppearence[count];
                count++;
            }

            itens = ng;
            itemLevelAppearence = lg;
        }
    }

    void Start()
    {
        // Must run before the ranges are built so the ranges match the trimmed arrays.
        needRemovePrimaryCartridgeItem();
        instanceMode();
        //Preenche array itens...
        if (spawnItens)
        {
            minValueRandomItem = new float[itens.Length];
            maxValueRandomItem = new float[itens.Length];
            float s = 0;
            // Weights 10, 5 and 1 give ranges 0–10, 10–15 and 15–16, so the first item wins about
            // 10 draws in 16.
            for (int i = 0; i < itemLevelAppearence.Length; i++)
            {
                float v = getCoeficientAppearanceItem(itemLevelAppearence[i]);
                minValueRandomItem[i] = s;
                s += v;
                maxValueRandomItem[i] = s;
            }
        }

        //Preenche array zombies...
        if (spawnZombies)
        {
            minValueRandomZombie = new float[zombies.Length];
            maxValueRandomZombie = new float[zombies.Length];
            float s = 0;
            for (int i = 0; i < zombiesLevelAppearance.Length; i++)
            {
                float v = getCoeficientAppearanceZombie(zombiesLevelAppearance[i]);
                minValueRandomZombie[i] = s;
                s += v;
                maxValueRandomZombie[i] = s;
            }
        }

        //Habilita concentração de spawn...
        setConcentrateSpawn((concentrateSpawn && (maxConcentrate > 0 && minConcentrate > 0)) ? true : false);
        
    }

    void Update()
    {
        if (!enableSpawn)
        {
            return;
        }

        // While the player cannot move, nothing spawns and the timer keeps its value.
        if (CharacterLifeController.lifeCharacterReference.canMove())
        {
            // At the cap, or once the spawn limit is used up, the timer resets so the next spawn
            // waits a full delay.
            if (actualZombieInScene >= maxZombies || limitZombieSpawned == 0)
            {
                readyToSpawn = false;
                countZombieTimeSpawn = 0;
            }
            else if (actualZombieInScene < minZombies)
            {
                // Below the minimum, one zombie spawns every frame with no delay.
                GameObject zombieInstance = modeInstance.spawnZombie(zombies[getIDRandomZombie()]);
                if(getListener()!=null) {
                    getListener().zombieSpawn(zombieInstance);
                }
                countZombieTimeSpawn = 0;
            }
            else
            {
                // Between the minimum and the maximum, one zombie spawns each time more than
                // delaySpawn seconds have accumulated.
                readyToSpawn = true;
            }

            if (readyToSpawn)
            {
                if (countZombieTimeSpawn > delaySpawn)
                {
                    GameObject zombieInstance = modeInstance.spawnZombie(zombies[getIDRandomZombie()]);
                    if(getListener()!=null) {
                        getListener().zombieSpawn(zombieInstance);
                    }
                    countZombieTimeSpawn = 0;
                }
                else
                {
                    countZombieTimeSpawn += Time.deltaTime;
                }
            }
        }
    }

    public void addZombieInScene()
    {
        actualZombieInScene++;
        limitZombieSpawned--;
    }

    public void removeZombieInScene()
    {
        actualZombieInScene--;
    }

    /**
     * Same function as dropItem(), but the distribution of items is done randomly with bonus interference
     * @param pos
	 * @param bonus
	 */
    public void dropItem(Vector3 pos, int bonus)
    {
        if (bonus < 1)
        {
            bonus = 1;
        }
        if (spawnItens)
        {
            // Every drop uses the first item's prefab rotation.
            Instantiate(itens[getIDRandomItem(bonus)], pos, itens[0].transform.rotation);
        }
    }

    public void dropItem(Vector3 pos, short indexItem)
    {
        // Matches the trimmed item array; indexes are given for the full list and those past the
        // cartridge shift down one without a primary weapon.
        if (WeaponReference.primaryWeaponReference == null && indexItem > indexPrimaryCartridgeItem)
        {
            indexItem -= 1;
        }
        Instantiate(itens[indexItem], pos, itens[0].transform.rotation);
    }

    public void dropItem(Vector3 pos, GameObject item)
    {
        Instantiate(item, pos, item.transform.rotation);
    }
    /**
     * Same function as dropItem(), but the spawn is random with chance interference on the number drawn
     * @param chance
	 * @param pos
	 * @param bonus
	 */
    public bool dropItem(float chance, Vector3 pos, int bonus)
    {
        if (bonus < 1)
        {
            bonus = 1;
        }
        float value = Random.value;
        // Chances outside 0 to 1 become 0, which passes only if Random.value is exactly 0.
        if (chance > 1 || chance <= 0)
        {
            chance = 0;
        }
        if (chance >= value)
        {
            if (spawnItens)
            {
                Instantiate(itens[getIDRandomItem(bonus)], pos, itens[0].transform.rotation);
            }
            // Reports that the roll succeeded even when item spawning is off and nothing was
            // created.
            return true;
        }
        return false;
    }

    public void spawnZombiesImmediately(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Stops at the first blocked spawn; the counters are read as they stand, so only
            // addZombieInScene calls made during the loop change the outcome.
            if (actualZombieInScene < maxZombies && limitZombieSpawned != 0)
            {
                GameObject zombieInstance = modeInstance.spawnZombie(zombies[getIDRandomZombie()]);
                if(getListener() != null)
                {
                    getListener().zombieSpawn(zombieInstance);
                }
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Ignores the cap and the spawn limit; returns the last zombie created, or null when count is
    /// 0 or less.
    /// </summary>
    public GameObject spawnZombiesImmediatelyUnlimited(int count)
    {
        GameObject ret = null;

        for (int i = 0; i < count; i++)
        {           
            ret = modeInstance.spawnZombie(zombies[getIDRandomZombie()]);
            if(getListener() != null)
            {
                getListener().zombieSpawn(ret);
            }           
        }

        return ret;
    }    

    public void setMaxZombiesScene(float value)
    {
        // Ignores non-positive maximums; the next two setters likewise ignore negative minimums
        // and delays.
        if (value > 0)
        {
            maxZombies = value;
        }
    }

    public void setMinZombiesScene(float value)
    {
        if (value >= 0)
        {
            minZombies = value;
        }
    }

    public void setDelaySpawn(float value)
    {
        if (value >= 0)
        {
            delaySpawn = value;
        }
    }

    public float getMaxZombiesScene()
    {
        return maxZombies;
    }

    public float getMinZombiesScene()
    {
        return minZombies;
    }

    public float getDelaySpawn()
    {
        return delaySpawn;
    }

    public float getActualZombiesScene()
    {
        return actualZombieInScene;
    }

    public void setLimitSpawn(int value)
    {
        limitZombieSpawned = value;
    }

    public int getLimitSpawn()
    {
        return limitZombieSpawned;
    }

    public void setConcentrateSpawn(bool value)
    {
        concentrateSpawn = value;
    }

    public bool isConcentrateSpawn()
    {
        return concentrateSpawn;
    }

    public void setMaxConcentrate(int value)
    {
        maxConcentrate = value;
    }

    public int getMaxConcentrate()
    {
        return maxConcentrate;
    }

    public void setMinConcentrate(int value)
    {
        minConcentrate = value;
    }

    public int getMinConcentrate()
    {
        return minConcentrate;
    }

    public void instanceParticleBulletCollision(Vector3 pos, Quaternion rot)
    {
        BulletCollisionParticle.instance.showParticle(pos, rot);
    }

    private void instanceMode()
    {
        if (mode == SpawnModes.PlayerPoints)
        {
            modeInstance = new PlayerPointsMode();
        }
        else if (mode == SpawnModes.StaticPoints)
        {
            modeInstance = new StaticPointsMode();
        }
        else if (mode == SpawnModes.RandomPoints)
        {
            modeInstance = new RandomPointsMode();
        }
        else
        {
            // Any other mode leaves modeInstance null.
            modeInstance = null;
        }
    }

    /// <summary>
    /// Picks an index with probability proportional to its range width. It draws a value across all
    /// ranges and checks the middle entry first. If that fails, it scans from the middle when the
    /// value lies above the middle's start, otherwise from 0, and returns 0 when nothing matches.
    /// With ranges 0–10, 10–15 and 15–16, half is 1: a draw of 12 returns 1 at once, and a draw of
    /// 3 is found by scanning from 0.
    /// </summary>
    private int getIDRandomItem(int bonus)
    {
        float start = minValueRandomItem[0];
        float end = maxValueRandomItem[maxValueRandomItem.Length - 1];
        float randomValue = Random.Range(start, end);
        int half = minValueRandomItem.Length / 2;
        if (UtilsClass.betweenComparision(minValueRandomItem[half], maxValueRandomItem[half], randomValue))
        {
            return half;
        }
        int first = 0;
        // The ranges ascend, so a value above the middle's start cannot belong to an earlier
        // entry.
        if (randomValue > minValueRandomItem[half])
        {
            first = half;
        }
        for(int i=first; i<minValueRandomItem.Length; i++) {
            if (UtilsClass.betweenComparision(minValueRandomItem[i], maxValueRandomItem[i], randomValue))
            {
                return i;
            }
        }
        
        return 0;
    }

    /// <summary>
    /// Same lookup as getIDRandomItem, over the zombie ranges.
    /// </summary>
    private int getIDRandomZombie()
    {
        float start = minValueRandomZombie[0];
        float end = maxValueRandomZombie[maxValueRandomZombie.Length - 1];
        float randomValue = Random.Range(start, end);
        int half = minValueRandomZombie.Length / 2;
        if (UtilsClass.betweenComparision(minValueRandomZombie[half], maxValueRandomZombie[half], randomValue))
        {
            return half;
        }
        int first = 0;
        if (randomValue > minValueRandomZombie[half])
        {
            first = half;
        }
        for (int i = first; i < minValueRandomZombie.Length; i++)
        {
            if (UtilsClass.betweenComparision(minValueRandomZombie[i], maxValueRandomZombie[i], randomValue))
            {
                return i;
            }
        }

        return 0;
    }

    public void setEnable(bool value)
    {
        enableSpawn = value;
    }


    public void setListener(SpawnListener list)
    {
        listener = list;
    }

    public SpawnListener getListener()
    {
        return listener;
    }    

    public void setApplyZombieStats(bool value) 
    {
      applyZombieStats = value;
    }
    
    public bool getApplyZombieStats() 
    {
        return applyZombieStats;
    }

    /// <summary>
    /// Maps an item tier to its inspector weight; an unlisted tier weighs 0 and gets a zero-width
    /// range.
    /// </summary>
    private float getCoeficientAppearanceItem(levelAppearanceItem level)
    {
        switch (level)
        {
            case levelAppearanceItem.Muito_Comum:
                return itemLA_Muito_Comum;
            case levelAppearanceItem.Comum:
                return itemLA_Comum;
            case levelAppearanceItem.Pouco_Comum:
                return itemLA_Pouco_Comum;
            case levelAppearanceItem.Mediano:
                return itemLA_Mediano;
            case levelAppearanceItem.Acima_Do_Normal:
                return itemLA_Acima_Do_Normal;
            case levelAppearanceItem.Alto:
                return itemLA_Alto;
            case levelAppearanceItem.Muito_Alto:
                return itemLA_Muito_Alto;
            case levelAppearanceItem.Raro:
                return itemLA_Raro;
            case levelAppearanceItem.Muito_Raro:
                return itemLA_Muito_Raro;
            case levelAppearanceItem.Extremamente_Raro:
                return itemLA_Extremamente_Raro;
            case levelAppearanceItem.Rarissimo:
                return itemLA_Rarissimo;
            case levelAppearanceItem.Extremamente_Rarissimo:
                return itemLA_Extremamente_Rarissimo;
            case levelAppearanceItem.Absurdamente_Rarissimo:
                return itemLA_Absurdamente_Rarissimo;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Maps a zombie tier to its inspector weight; an unlisted tier weighs 0.
    /// </summary>
    private float getCoeficientAppearanceZombie(levelAppearanceZombie level)
    {
        switch (level)
        {
            case levelAppearanceZombie.Comum:
                return zombieLAComum;
            case levelAppearanceZombie.Medio:
                return zombieLAMedio;
            case levelAppearanceZombie.Raro:
                return zombieLARaro;
            default:
                return 0f;
        }
    }

    public bool getSpawnItem()
    {
        return spawnItens;
    }

    public void setSpawnItem(bool value) 
    {
        spawnItens = value;
    }
}
