/*
 * Static class of compile-time string constants that hold achievement and leaderboard identifiers.
 * Callers use the constant names, so each ID string is written in only one place.
 */
using UnityEngine;

public static class GPGSIds
{
	/// <summary>
	/// These are const, so their values are copied into calling code when it compiles. Code that
	/// uses them must be recompiled after any value changes.
	/// </summary>
	public const string achievement_exterminador = "ACHIEVEMENT_ID_EXTERMINADOR";
	public const string achievement_comandante = "ACHIEVEMENT_ID_COMANDANTE";
	/// <summary>
	/// Names starting with leaderboard_ hold leaderboard IDs and names starting with achievement_
	/// hold achievement IDs. The two kinds are mixed together rather than grouped.
	/// </summary>
	public const string leaderboard_jogador_habilidoso__kd_kills_x_death = "LEADERBOARD_ID_KD";
	public const string achievement_assassino = "ACHIEVEMENT_ID_ASSASSINO";
	public const string leaderboard_jogador_mortal__quantidade_de_zumbis_mortos = "LEADERBOARD_ID_ZUMBIS_MORTOS";
	public const string achievement_aspirante = "ACHIEVEMENT_ID_ASPIRANTE";
	public const string achievement_caador = "ACHIEVEMENT_ID_CACADOR";
	public const string achievement_investidor = "ACHIEVEMENT_ID_INVESTIDOR";
	public const string achievement_mestre = "ACHIEVEMENT_ID_MESTRE";
	public const string achievement_novato = "ACHIEVEMENT_ID_NOVATO";
	public const string achievement_empreendedor = "ACHIEVEMENT_ID_EMPREENDEDOR";
	public const string leaderboard_jogador_mais_experiente__maior_score = "LEADERBOARD_ID_MAIOR_SCORE";
	public const string leaderboard_jogador_que_mais_tempo_jogou = "LEADERBOARD_ID_TEMPO_JOGADO";
	public const string leaderboard_jogador_que_mais_acumulou_dinheiro = "LEADERBOARD_ID_DINHEIRO_ACUMULADO";
	public const string achievement_aprendiz = "ACHIEVEMENT_ID_APRENDIZ";
	public const string leaderboard_jogador_mais_rico__maior_dinheiro = "LEADERBOARD_ID_MAIOR_DINHEIRO";
}
