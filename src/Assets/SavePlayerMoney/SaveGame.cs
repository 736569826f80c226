/*
 * Copies the "Money" PlayerPrefs value to and from a binary file, PlayersStatsMoney.bg, in
 * Application.persistentDataPath. Start sets i to 1, so every frame rewrites the file with the
 * current money. After sde sets i to 2, every frame reads the stored value back into PlayerPrefs
 * and into b, as long as the file exists.
 */
using UnityEngine;
using System.IO;

public class SaveGame : MonoBehaviour
{

    // Use this for initialization
    public int i;
    public int b;
    void Start()
    {
        i = 1;
    }
    public void sde()
    {
        i = 2;
    }
    // Update is called once per frame

    void Update()
    {
        if (i == 1)
        {
            // File.Create empties any existing file, so it ends up holding one Int32 (4 bytes).
            // Closing the writer also closes the file stream.
            FileStream file = File.Create(Application.persistentDataPath + "/PlayersStatsMoney.bg");
            BinaryWriter writer = new BinaryWriter(file);
            PlayerData data = new PlayerData();
            data.mon = PlayerPrefs.GetInt("Money");
            writer.Write(data.mon);
            writer.Close();

        }

        if ((i == 2) && (File.Exists(Application.persistentDataPath + "/PlayersStatsMoney.bg")))
        {
            FileStream file = File.Open(Application.persistentDataPath + "/PlayersStatsMoney.bg", FileMode.Open);
            BinaryReader reader = new BinaryReader(file);
            PlayerData data = new PlayerData();
            try
            {
                // This reads the same 4-byte Int32. If the file is shorter than 4 bytes, the read
                // throws, and finally still closes the reader and its stream.
                data.mon = reader.ReadInt32();
            }
            finally
            {
                reader.Close();
            }
            PlayerPrefs.SetInt("Money", data.mon);
            b = data.mon;
        }
    }



}



[System.Serializable]
class PlayerData
{

    public int mon;
}
