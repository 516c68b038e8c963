using UnityEngine;

/// <summary>
/// Tracks primary and secondary objectives for the current scene and pays rewards the first time
/// each one is completed.
/// </summary>
public class MissionObjectives : MonoBehaviour 
{

	public static MissionObjectives instance;

	/// <summary>
	/// FIRST_COMPLETED marks a completion that happened in this session, as opposed to one loaded
	/// from saved stats.
	/// </summary>
	public enum STATE_MISSION_ELEMENTS
	{
		IMCOMPLETED, //nao foi completado
		COMPLETED, //ja foi concluido
		FIRST_COMPLETED //marca que uma objetiva foi completada agora
	}

	//referencia das objetivas primarias
	public TRANSLATABLE_TERMS[] primaryObjective;
	//exibe ou nao as objetivas primarias
	public bool[] showPrimaryObjective;
	//referencia das objetivas secundarias
	public TRANSLATABLE_TERMS[] secundaryObjective;
	//recompensas pelas objetivas secundarias
	public int[] rewardGoldSecundaryObjective;
	//recompensas pelas objetivas secundarias
	public int[] rewardScoreSecundaryObjective;
	//recompensas que o jogador receberá ao finalizar a missão
	public int missionGoldReward;
	public int missionScoreReward;

	public float coeficientGold;
	public float coeficientScore;
	public float coeficientZombie;
	public float coeficientObjectives;

	//array dos estado das primarias objectives;
	private bool[] finishedPrimaryObjective;
	
	//array dos estado das secundarias objectives;
	private bool[] finishedSecundaryObjective;

	//array do estado das objetivas secundarias
	private STATE_MISSION_ELEMENTS[] secundaryObjectiveState;

	private bool isFinishedMission = false;
	private STATE_MISSION_ELEMENTS missionState = STATE_MISSION_ELEMENTS.IMCOMPLETED;


	void Awake()
	{
		instance = this;
		// Sized from the inspector arrays in Awake, so other scripts can read them from Start
		// onward.
		finishedPrimaryObjective = new bool[primaryObjective.Length];
		finishedSecundaryObjective = new bool[secundaryObjective.Length];
		secundaryObjectiveState = new STATE_MISSION_ELEMENTS[secundaryObjective.Length];
		for (int i = 0; i < secundaryObjectiveState.Length; i++) 
		{
			secundaryObjectiveState[i] = STATE_MISSION_ELEMENTS.IMCOMPLETED;
		}
	}

	void Start()
	{
		// Restores completions saved earlier as COMPLETED, so they pay no reward again.
		for (int i = 0; i < finishedSecundaryObjective.Length; i++) 
		{
			if (SceneController.instance.getMissionStats().isConcludedSecundaryObjective(i)) 
			{
				finishedSecundaryObjective[i] = true;
				secundaryObjectiveState[i] = STATE_MISSION_ELEMENTS.COMPLETED;
			}
		}
	}

	public TRANSLATABLE_TERMS[] getPrimaryObjectives()
	{
		return primaryObjective;
	}

	public TRANSLATABLE_TERMS[] getSecundaryObjectives()
	{
		return secundaryObjective;
	}

	public bool[] getShowPrimaryObjectives()
	{
		return showPrimaryObjective;
	}

	public void setShowPrimaryObjective(bool enabled, int index)
	{
		showPrimaryObjective[index] = enabled;
	}

	public void getRewardSecundaryObjective(ref int gold, ref int score, int index)
	{
		gold = rewardGoldSecundaryObjective[index];
		score = rewardScoreSecundaryObjective[index];
	}
	
	//retorna a lista das primarias objectives
	public bool[] getFinishedPrimaryObjectives()
	{
		return finishedPrimaryObjective;
	}
	
	//retorna a lista das secundarias objectives
	public bool[] getFinishedSecundaryObjectives()
	{
		return finishedSecundaryObjective;
	}

	//retorna o estao das sec. obj.s
	public STATE_MISSION_ELEMENTS[] getSecundaryObjectivesState()
	{
		return secundaryObjectiveState;
	}

	public STATE_MISSION_ELEMENTS getMissionState()
	{
		return missionState;
	}
	
	//determina se a primaria objective for concluida
	public void setFinishedPrimaryObjective(bool enable, int index)
	{
		finishedPrimaryObjective[index] = enable;

	}
	
	//determina se a secundaria objetive for concluida
	public void setFinishedSecundaryObjective(bool enable, int index)
	{
		//verifica se já não foi completado antes
		if (!finishedSecundaryObjective [index]) 
		{
			if (!SceneController.instance.getMissionStats().isConcludedSecundaryObjective(index)) 
			{
				finishedSecundaryObjective[index] = enable;
				secundaryObjectiveState[index] = STATE_MISSION_ELEMENTS.FIRST_COMPLETED;
				
				//soma os ganhos as variaveis que referenciam a com os bonus de cada objetiva
				float bonusGold = rewardGoldSecundaryObjective[index];
				float bonusScore = rewardScoreSecundaryObjective[index];

				SceneController.addItem(new AmountGoldScoreAction(bonusGold, bonusScore, false));
				
				// Saved in the stats right away so that a replay cannot pay the reward twice.
				SceneController.instance.getMissionStats().concludedSecundaryObjective(index);
				// No popup is shown once the mission is finished.
				if (!isFinishedMission) 
				{
					GameObject g = (GameObject) Instantiate(SceneController.instance.concludedObjectiveDialog);
					FinishedObjectiveManager foMng = g.GetComponent<FinishedObjectiveManager>();
					foMng.setName(TranslatorFactory.getTranslater().getTerm(secundaryObjective[index]));
				}
			}
		}
	}

	//determina se a missao foi finalizada
	public void finishedMission()
	{
		isFinishedMission = true;
		missionState = STATE_MISSION_ELEMENTS.COMPLETED;
		
		// Mission rewards are paid only once across all plays. A replay only ever reaches
		// COMPLETED.
		if (!SceneController.instance.getMissionStats().isConcluded()) 
		{
			
			SceneController.addItem(new AmountGoldScoreAction(missionGoldReward, missionScoreReward, false));

			SceneController.instance.getMissionStats().concludedMission();

			missionState = STATE_MISSION_ELEMENTS.FIRST_COMPLETED;
		}
		
		//torna true todas as primarias objectives
		for (int i = 0; i < this.finishedPrimaryObjective.Length; i++) 
		{
			setFinishedPrimaryObjective(true, i);	
		}
	}

	public int getCountSecundaryObjectivesComplete()
	{
		int res=0;
		for (int i = 0; i < finishedSecundaryObjective.Length; i++) 
		{
			if (finishedSecundaryObjective[i])
				res++;
		}
		return res;
	}
}
