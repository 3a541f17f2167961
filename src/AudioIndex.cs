using UnityEngine;

/// <summary>
/// These values index the SoundManager clip arrays, so they must follow the inspector order.
/// </summary>
public class SoundInfo {		//sound 는  SE, optionWin, dailog ..지정
	public static int CLICK = 0;
	public static int HAK = 1;
	public static int CLEANED = 2;
	public static int DEAD = 3;
}

public class EffectInfo {		//effect는 이펙트 음향. 에니메이션, 캐릭터 출연
	public static int BRUSHING = 0;
}

public class MusicInfo {
	public static int BASIC = 0;
	public static int FEVER = 1;
}
