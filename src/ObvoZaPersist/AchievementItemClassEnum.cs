/*
 * Names four achievement item classes, numbered 0 to 3 in listed order.
 */
namespace ObvoZaPersist
{
	public enum AchievementItemClassEnum
	{
		ESMERALDA, MEDALHAO_PERDIDO, LIVRO_SECRETO, CRANIO_ZUMBI
	}
}
