/// <summary>
/// Effects for trophy pickups, plus the EmptyAction used when no effect can be built. EmptyAction
/// changes nothing and returns 0, the OK_APPLY value. Each trophy records one achievement item of
/// its own type through SceneController, then adds a fixed amount of gold and returns OK_APPLY.
/// </summary>
public class EmptyAction : ItemSceneBase {
    public EmptyAction()
    {
    }
    public override sbyte bind(SceneStats stats)
    {
        return 0;
    }
}

public class EmeraldAction : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		// A fresh achievement object is built on every bind, always with a count of 1.
		ObvoZaPersist.AchievementItem ach = new ObvoZaPersist.AchievementItem();
		ach.count = 1;
		ach.typeItem = ObvoZaPersist.AchievementItemClassEnum.ESMERALDA;
		SceneController.instance.putAchievementItem(ach);
		stats.gold = stats.gold + 500;
		return OK_APPLY;
	}
}

public class LostMedallionAction : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		ObvoZaPersist.AchievementItem ach = new ObvoZaPersist.AchievementItem();
		ach.count = 1;
		ach.typeItem = ObvoZaPersist.AchievementItemClassEnum.MEDALHAO_PERDIDO;
		SceneController.instance.putAchievementItem(ach);
		stats.gold = stats.gold + 300;
		return OK_APPLY;
	}
}

public class ScreetBookAction : ItemSceneBase {

	public override sbyte bind (SceneStats stats) {
		ObvoZaPersist.AchievementItem ach = new ObvoZaPersist.AchievementItem();
		ach.count = 1;
		ach.typeItem = ObvoZaPersist.AchievementItemClassEnum.LIVRO_SECRETO;
		SceneController.instance.putAchievementItem(ach);
		// This is the largest gold grant among the trophies: 800, against 500, 300 and 60.
		stats.gold = stats.gold + 800;
		return OK_APPLY;
	}
}

public class ZombieSkullAction : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		ObvoZaPersist.AchievementItem ach = new ObvoZaPersist.AchievementItem();
		ach.count = 1;
		ach.typeItem = ObvoZaPersist.AchievementItemClassEnum.CRANIO_ZUMBI;
		SceneController.instance.putAchievementItem(ach);
		stats.gold = stats.gold + 60;
		return OK_APPLY;
	}
}
