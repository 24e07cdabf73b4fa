/*
 * Plain record of player name, score and level, all stored as strings.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using TMPro;

public class data_to_save
{
    public string player_name;
    public string player_score;
    public string game_level;
}
