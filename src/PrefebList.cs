/*
 * Lists resource paths of popups and objects, relative to the Prefebs folder that ShowMessage
 * prepends; paths under Huds sit in a subfolder.
 */
using UnityEngine;

public class PrefebList {
    public static string CONFIRM_QUIT = "Huds/ConfirmQuit";
    public static string CLOUD_SAVE = "Huds/CloudSave";
    public static string ALERT = "Huds/Alert";
    public static string GAME_OVER = "Huds/GameOver";
    public static string GAME_OVER_HIGHSCORE = "Huds/GameOver_highscore";
    public static string COIN_PLAYER = "CoinPlayer";
    public static string MSG_AD = "Huds/MsgAD";
    public static string MSG_BUY_ITEM = "Huds/MsgBuyItem";
    public static string MSG_NO_MONEY = "Huds/MsgNoMoney";
    public static string MSG_ALERT = "Huds/MsgAlert";
    public static string DIALOG_PANEL = "DialogPanel";
}
