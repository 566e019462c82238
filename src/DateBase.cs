/*
 * Creates or opens a local iBoxDB store under Unity's persistent data path and fills it with the
 * game's default save data. Every record lives in one table, "dates", as a Date dictionary whose
 * string ID is the primary key, and the open handle is kept in the static db field so other
 * scripts can reach it after the first Awake. Awake builds and opens the store only while db is
 * null. It then compares the stored "version" value with versionValue and, if the stored value is
 * lower, inserts the settings, analytics, account, level-group, per-level and achievement records.
 * Other code reads and changes these records through db by ID and key name.
 */
using SmartLocalization;
using System.Collections.Generic;
using iBoxDB.LocalServer;
using UnityEngine;

/// <summary>
/// Scripts that use the static db must run after an Awake of this component, because db is null
/// until that Awake opens the store.
/// </summary>
public class DateBase : MonoBehaviour
{
    /// <summary>
    /// Only the Awake that opens the store assigns this field. DateBase instances that wake later
    /// leave it null and use the shared db instead.
    /// </summary>
    DB server;
    static iBoxDB.BoxSystem.Platform.FileAction bg;

    /// <summary>
    /// 所有数据包含的键
    /// </summary>
    public class Date : Dictionary<string, object>
    {
        //覆盖数据库ID值的属性
        public string ID
        {
            // Reads the "ID" entry through the dictionary indexer. It throws KeyNotFoundException
            // if no ID was ever set, and InvalidCastException if the stored value is not a string.
            get
            {
                return (string)base["ID"];
            }
            // Adds or replaces the "ID" entry. The "dates" table is declared with this entry as
            // its key, so every record inserted below needs a distinct ID.
            set
            {
                base["ID"] = value;
            }
        }
    }

    /// <summary>
    /// Static, so every DateBase shares it and it survives scene loads. The null check in Awake
    /// uses it to build the store only once per run of the app.
    /// </summary>
    public static DB.AutoBox db = null;

    /// <summary>
    /// Target data version. The seeding block runs only while the stored "version" value is below
    /// this. On a fresh store the value is 0, and 0 &lt; 1, so the defaults are inserted and 1 is
    /// written back. On later launches 1 &lt; 1 is false and seeding is skipped. Raising this
    /// number makes the check true again for saves stored at the old number.
    /// </summary>
    private float versionValue = 1;

    /// <summary>
    /// Everything here runs synchronously, so the store is open and, when needed, seeded before
    /// Awake returns to Unity.
    /// </summary>
    void Awake()
    {
  
        // First Awake in this run of the app. It points the library's root folder at
        // persistentDataPath, creates the DB, declares the "dates" table, applies the config and
        // opens the store. Later Awakes skip straight to the version check and reuse db.
        if (db == null)
        {
            //设置数据库存储路径
            DB.Root(Application.persistentDataPath);

            // Replaces the library's string-interning hook with a delegate that returns each
            // string unchanged.
            iBoxDB.BoxSystem.Platform.Intern = delegate (string s) { return s; };
            // Runs the helper below. Its guarded block references System.IO, string.Intern and
            // Thread members so they stay in the built player, and the block itself does not run.
            Xamarin_IL2CPP_MakeSureClassesAreLinked();

            //使用默认配置创建数据库
            server = new DB(1, string.Empty);

            //获取数据库对应的配置信息
            var conf = server.GetConfig();

            //数据库所有表的主键值都为ID，类型为string
            conf.EnsureTable<Date>("dates", "ID");
            // EnsureTable has already registered "dates" with the string ID field as its key.
            // MinConfig then applies the library's minimal settings to that same config, and both
            // happen before Open, which uses it.
            server.MinConfig();

            //连接数据库，0代表数据库实例ID，用于区分同一服务端中不同数据库
            db = server.Open();

            #region 1.0
            //新建对应的表项
            Date itemVersion = new Date
            {
                ID = "version",
            };

            // Stored as a float (0f) so that the float unboxing cast in the version check below
            // matches the stored type.
            itemVersion["value"] = 0f;

            //将表项插入对应的表中
            db.Insert("dates", itemVersion);

            // Logs the value read back from the store by key, not from the local object just
            // built.
            print("数据版本为:" + db.SelectKey<Date>("dates", "version")["value"]);
            #endregion
        }

        // The cast unboxes, so it works only if "value" reads back as a boxed float. Both writes
        // in this method store a float. Storing an int or a double there would make this line
        // throw InvalidCastException.
        if ((float)db.SelectKey<Date>("dates", "version")["value"] < versionValue)
        {
            #region 2.0
            //储存保存数据的版本号
            Date itemVersion = db.SelectKey<Date>("dates", "version");
            // Re-reads the record, sets it to versionValue and writes it back with Update before
            // any default record is inserted.
            itemVersion["value"] = versionValue;
            db.Update("dates", itemVersion);
            #endregion

            #region 基本数据
            // Settings, currencies and progress pointers share one record under the ID "common".
            Date items = new Date
            {
                ID = "common",
            };

            // Audio switches start on. They are booleans, so readers must unbox them as bool.
            items["music"] = true;
            items["sfx"] = true;
            // Numeric defaults are boxed ints (1, 0, 0, 0). Readers must cast them as int, not
            // float as with "version".
            items["life"] = 1;
            items["gold"] = 0;
            items["gem"] = 0;
            items["score"] = 0;
            // 180 equals 45 × 4: the four star flags of each of levels 1 to 45 seeded below. The
            // achievement_getAllStars record uses the same maxValue.
            items["starsMax"] = 180;
            // Starts at 1, the first numbered level below with a nonzero goldMax and timeMax.
            items["currectLevelID"] = 1;
            items["isFirstPlay"] = true;

            //将表项插入对应的表中
            db.Insert("dates", items);
            #endregion

            #region Analytics
            //统计十个值
            Date itemEnterGameTimes = new Date
            {
                ID = "analytics",
            };

            // The counter starts at 0 and the flag starts false in the "analytics" record.
            itemEnterGameTimes["enterGameTimes"] = 0;
            itemEnterGameTimes["isRemovedAds"] = false;


            //将表项插入对应的表中
            db.Insert("dates", itemEnterGameTimes);

            #endregion

            #region 账户
            //账户信息
            Date itemMyAccout = new Date
            {
                ID = "user",
            };

            // Empty strings rather than null, so the "user" record holds a string under both keys
            // from the start.
            itemMyAccout["username"] = string.Empty;
            itemMyAccout["password"] = string.Empty;


            //将表项插入对应的表中
            db.Insert("dates", itemMyAccout);
            #endregion

            #region moreGames数据
            Date itemMoreGames = new Date
            {
                ID = "moreGames",
            };

            // A single int, 0 at first, in its own "moreGames" record.
            itemMoreGames["showId"] = 0;


            //将表项插入对应的表中
            db.Insert("dates", itemMoreGames);
            #endregion

            #region LevelChoose--关卡组数据等

            // Four level groups in one record, keyed "<group>_isUnlock" and "<group>_unlockValue".
            Date itemLevelGroup = new Date
            {
                ID = "levelGroup",
            };

            //0组
            itemLevelGroup["0_isUnlock"] = true;
            // Only group 0 starts unlocked, and its unlockValue is 0. The later groups need 20, 60
            // and 120.
            itemLevelGroup["0_unlockValue"] = 0;

            //1组
            itemLevelGroup["1_isUnlock"] = false;
            itemLevelGroup["1_unlockValue"] = 20;

            //2组
            itemLevelGroup["2_isUnlock"] = false;
            itemLevelGroup["2_unlockValue"] = 60;

            //3组
            itemLevelGroup["3_isUnlock"] = false;
            itemLevelGroup["3_unlockValue"] = 120;


            //将表项插入对应的表中
            db.Insert("dates", itemLevelGroup);

            /// <summary>
            /// 记录到第几关共几颗星
            /// </summary>
            Date itemLevels = new Date
            {
                ID = "levels",
            };

            //0
            itemLevels["0_isUnlock"] = true;
// Together with the "<n>_isUnlock" entry just above, each level n from 0 to 45 gets eight keys in
// the single "levels" record: isUnlock, gold, goldMax, timeMax and stars1 to stars4. Level 0 has
// goldMax and timeMax of 0. Adding a level means adding all eight keys under the next number.
itemLevels["0_gold"] = 0;
itemLevels["0_goldMax"] = 0;
itemLevels["0_timeMax"] = 0;
itemLevels["0_stars1"] = false;
itemLevels["0_stars2"] = false;
itemLevels["0_stars3"] = false;
itemLevels["0_stars4"] = false;
			
//1
            itemLevels["1_isUnlock"] = true;
// Every "<n>_gold" starts at 0. goldMax and timeMax differ per level, for example 12 and 120 here.
itemLevels["1_gold"] = 0;
itemLevels["1_goldMax"] = 12;
itemLevels["1_timeMax"] = 120;
itemLevels["1_stars1"] = false;
itemLevels["1_stars2"] = false;
itemLevels["1_stars3"] = false;
itemLevels["1_stars4"] = false;
			
//2
            itemLevels["2_isUnlock"] = false;
itemLevels["2_gold"] = 0;
itemLevels["2_goldMax"] = 15;
itemLevels["2_timeMax"] = 30;
itemLevels["2_stars1"] = false;
itemLevels["2_stars2"] = false;
itemLevels["2_stars3"] = false;
itemLevels["2_stars4"] = false;
			
//3
            itemLevels["3_isUnlock"] = false;
itemLevels["3_gold"] = 0;
itemLevels["3_goldMax"] = 15;
itemLevels["3_timeMax"] = 20;
itemLevels["3_stars1"] = false;
itemLevels["3_stars2"] = false;
itemLevels["3_stars3"] = false;
itemLevels["3_stars4"] = false;
			
//4
            itemLevels["4_isUnlock"] = false;
itemLevels["4_gold"] = 0;
itemLevels["4_goldMax"] = 15;
itemLevels["4_timeMax"] = 23;
itemLevels["4_stars1"] = false;
itemLevels["4_stars2"] = false;
itemLevels["4_stars3"] = false;
itemLevels["4_stars4"] = false;
			
//5
            itemLevels["5_isUnlock"] = false;
itemLevels["5_gold"] = 0;
itemLevels["5_goldMax"] = 21;
itemLevels["5_timeMax"] = 20;
itemLevels["5_stars1"] = false;
itemLevels["5_stars2"] = false;
itemLevels["5_stars3"] = false;
itemLevels["5_stars4"] = false;
			
//6
            itemLevels["6_isUnlock"] = false;
itemLevels["6_gold"] = 0;
itemLevels["6_goldMax"] = 21;
itemLevels["6_timeMax"] = 20;
itemLevels["6_stars1"] = false;
itemLevels["6_stars2"] = false;
itemLevels["6_stars3"] = false;
itemLevels["6_stars4"] = false;
			
//7
            itemLevels["7_isUnlock"] = false;
itemLevels["7_gold"] = 0;
itemLevels["7_goldMax"] = 18;
itemLevels["7_timeMax"] = 25;
itemLevels["7_stars1"] = false;
itemLevels["7_stars2"] = false;
itemLevels["7_stars3"] = false;
itemLevels["7_stars4"] = false;
			
//8
            itemLevels["8_isUnlock"] = false;
itemLevels["8_gold"] = 0;
itemLevels["8_goldMax"] = 24;
itemLevels["8_timeMax"] = 16;
itemLevels["8_stars1"] = false;
itemLevels["8_stars2"] = false;
itemLevels["8_stars3"] = false;
itemLevels["8_stars4"] = false;
			
//9
            itemLevels["9_isUnlock"] = false;
itemLevels["9_gold"] = 0;
itemLevels["9_goldMax"] = 24;
itemLevels["9_timeMax"] = 18;
itemLevels["9_stars1"] = false;
itemLevels["9_stars2"] = false;
itemLevels["9_stars3"] = false;
itemLevels["9_stars4"] = false;
			
//10
            itemLevels["10_isUnlock"] = false;
itemLevels["10_gold"] = 0;
itemLevels["10_goldMax"] = 14;
itemLevels["10_timeMax"] = 11;
itemLevels["10_stars1"] = false;
itemLevels["10_stars2"] = false;
itemLevels["10_stars3"] = false;
itemLevels["10_stars4"] = false;
			
//11
            itemLevels["11_isUnlock"] = false;
itemLevels["11_gold"] = 0;
itemLevels["11_goldMax"] = 17;
itemLevels["11_timeMax"] = 22;
itemLevels["11_stars1"] = false;
itemLevels["11_stars2"] = false;
itemLevels["11_stars3"] = false;
itemLevels["11_stars4"] = false;
			
//12
            itemLevels["12_isUnlock"] = false;
itemLevels["12_gold"] = 0;
itemLevels["12_goldMax"] = 24;
itemLevels["12_timeMax"] = 16;
itemLevels["12_stars1"] = false;
itemLevels["12_stars2"] = false;
itemLevels["12_stars3"] = false;
itemLevels["12_stars4"] = false;
			
//13
            itemLevels["13_isUnlock"] = false;
itemLevels["13_gold"] = 0;
itemLevels["13_goldMax"] = 15;
itemLevels["13_timeMax"] = 7;
itemLevels["13_stars1"] = false;
itemLevels["13_stars2"] = false;
itemLevels["13_stars3"] = false;
itemLevels["13_stars4"] = false;
			
//14
            itemLevels["14_isUnlock"] = false;
itemLevels["14_gold"] = 0;
itemLevels["14_goldMax"] = 14;
itemLevels["14_timeMax"] = 38;
itemLevels["14_stars1"] = false;
itemLevels["14_stars2"] = false;
itemLevels["14_stars3"] = false;
itemLevels["14_stars4"] = false;
			
//15
            itemLevels["15_isUnlock"] = false;
itemLevels["15_gold"] = 0;
itemLevels["15_goldMax"] = 35;
itemLevels["15_timeMax"] = 11;
itemLevels["15_stars1"] = false;
itemLevels["15_stars2"] = false;
itemLevels["15_stars3"] = false;
itemLevels["15_stars4"] = false;
			
//16
            itemLevels["16_isUnlock"] = false;
itemLevels["16_gold"] = 0;
itemLevels["16_goldMax"] = 31;
itemLevels["16_timeMax"] = 24;
itemLevels["16_stars1"] = false;
itemLevels["16_stars2"] = false;
itemLevels["16_stars3"] = false;
itemLevels["16_stars4"] = false;
			
//17
            itemLevels["17_isUnlock"] = false;
itemLevels["17_gold"] = 0;
itemLevels["17_goldMax"] = 26;
itemLevels["17_timeMax"] = 38;
itemLevels["17_stars1"] = false;
itemLevels["17_stars2"] = false;
itemLevels["17_stars3"] = false;
itemLevels["17_stars4"] = false;
			
//18
            itemLevels["18_isUnlock"] = false;
itemLevels["18_gold"] = 0;
itemLevels["18_goldMax"] = 28;
itemLevels["18_timeMax"] = 30;
itemLevels["18_stars1"] = false;
itemLevels["18_stars2"] = false;
itemLevels["18_stars3"] = false;
itemLevels["18_stars4"] = false;
			
//19
            itemLevels["19_isUnlock"] = false;
itemLevels["19_gold"] = 0;
itemLevels["19_goldMax"] = 30;
itemLevels["19_timeMax"] = 17;
itemLevels["19_stars1"] = false;
itemLevels["19_stars2"] = false;
itemLevels["19_stars3"] = false;
itemLevels["19_stars4"] = false;
			
//20
            itemLevels["20_isUnlock"] = false;
itemLevels["20_gold"] = 0;
itemLevels["20_goldMax"] = 35;
itemLevels["20_timeMax"] = 12;
itemLevels["20_stars1"] = false;
itemLevels["20_stars2"] = false;
itemLevels["20_stars3"] = false;
itemLevels["20_stars4"] = false;
			
//21
            itemLevels["21_isUnlock"] = false;
itemLevels["21_gold"] = 0;
itemLevels["21_goldMax"] = 40;
itemLevels["21_timeMax"] = 22;
itemLevels["21_stars1"] = false;
itemLevels["21_stars2"] = false;
itemLevels["21_stars3"] = false;
itemLevels["21_stars4"] = false;
			
//22
            itemLevels["22_isUnlock"] = false;
itemLevels["22_gold"] = 0;
itemLevels["22_goldMax"] = 35;
itemLevels["22_timeMax"] = 28;
itemLevels["22_stars1"] = false;
itemLevels["22_stars2"] = false;
itemLevels["22_stars3"] = false;
itemLevels["22_stars4"] = false;
			
//23
            itemLevels["23_isUnlock"] = false;
itemLevels["23_gold"] = 0;
itemLevels["23_goldMax"] = 20;
itemLevels["23_timeMax"] = 7;
itemLevels["23_stars1"] = false;
itemLevels["23_stars2"] = false;
itemLevels["23_stars3"] = false;
itemLevels["23_stars4"] = false;
			
//24
            itemLevels["24_isUnlock"] = false;
itemLevels["24_gold"] = 0;
itemLevels["24_goldMax"] = 39;
itemLevels["24_timeMax"] = 43;
itemLevels["24_stars1"] = false;
itemLevels["24_stars2"] = false;
itemLevels["24_stars3"] = false;
itemLevels["24_stars4"] = false;
			
//25
            itemLevels["25_isUnlock"] = false;
itemLevels["25_gold"] = 0;
itemLevels["25_goldMax"] = 17;
itemLevels["25_timeMax"] = 19;
itemLevels["25_stars1"] = false;
itemLevels["25_stars2"] = false;
itemLevels["25_stars3"] = false;
itemLevels["25_stars4"] = false;
			
//26
            itemLevels["26_isUnlock"] = false;
itemLevels["26_gold"] = 0;
itemLevels["26_goldMax"] = 21;
itemLevels["26_timeMax"] = 17;
itemLevels["26_stars1"] = false;
itemLevels["26_stars2"] = false;
itemLevels["26_stars3"] = false;
itemLevels["26_stars4"] = false;
			
//27
            itemLevels["27_isUnlock"] = false;
itemLevels["27_gold"] = 0;
itemLevels["27_goldMax"] = 31;
itemLevels["27_timeMax"] = 19;
itemLevels["27_stars1"] = false;
itemLevels["27_stars2"] = false;
itemLevels["27_stars3"] = false;
itemLevels["27_stars4"] = false;
			
//28
            itemLevels["28_isUnlock"] = false;
itemLevels["28_gold"] = 0;
itemLevels["28_goldMax"] = 17;
itemLevels["28_timeMax"] = 15;
itemLevels["28_stars1"] = false;
itemLevels["28_stars2"] = false;
itemLevels["28_stars3"] = false;
itemLevels["28_stars4"] = false;
			
//29
            itemLevels["29_isUnlock"] = false;
itemLevels["29_gold"] = 0;
itemLevels["29_goldMax"] = 22;
itemLevels["29_timeMax"] = 10;
itemLevels["29_stars1"] = false;
itemLevels["29_stars2"] = false;
itemLevels["29_stars3"] = false;
itemLevels["29_stars4"] = false;
			
//30
            itemLevels["30_isUnlock"] = false;
itemLevels["30_gold"] = 0;
itemLevels["30_goldMax"] = 21;
itemLevels["30_timeMax"] = 6;
itemLevels["30_stars1"] = false;
itemLevels["30_stars2"] = false;
itemLevels["30_stars3"] = false;
itemLevels["30_stars4"] = false;
			
//31
            itemLevels["31_isUnlock"] = false;
itemLevels["31_gold"] = 0;
itemLevels["31_goldMax"] = 36;
itemLevels["31_timeMax"] = 30;
itemLevels["31_stars1"] = false;
itemLevels["31_stars2"] = false;
itemLevels["31_stars3"] = false;
itemLevels["31_stars4"] = false;
			
//32
            itemLevels["32_isUnlock"] = false;
itemLevels["32_gold"] = 0;
itemLevels["32_goldMax"] = 33;
itemLevels["32_timeMax"] = 21;
itemLevels["32_stars1"] = false;
itemLevels["32_stars2"] = false;
itemLevels["32_stars3"] = false;
itemLevels["32_stars4"] = false;
			
//33
            itemLevels["33_isUnlock"] = false;
itemLevels["33_gold"] = 0;
itemLevels["33_goldMax"] = 20;
itemLevels["33_timeMax"] = 32;
itemLevels["33_stars1"] = false;
itemLevels["33_stars2"] = false;
itemLevels["33_stars3"] = false;
itemLevels["33_stars4"] = false;
			
//34
            itemLevels["34_isUnlock"] = false;
itemLevels["34_gold"] = 0;
itemLevels["34_goldMax"] = 31;
itemLevels["34_timeMax"] = 22;
itemLevels["34_stars1"] = false;
itemLevels["34_stars2"] = false;
itemLevels["34_stars3"] = false;
itemLevels["34_stars4"] = false;
			
//35
            itemLevels["35_isUnlock"] = false;
itemLevels["35_gold"] = 0;
itemLevels["35_goldMax"] = 38;
itemLevels["35_timeMax"] = 12;
itemLevels["35_stars1"] = false;
itemLevels["35_stars2"] = false;
itemLevels["35_stars3"] = false;
itemLevels["35_stars4"] = false;
			
//36
            itemLevels["36_isUnlock"] = false;
itemLevels["36_gold"] = 0;
itemLevels["36_goldMax"] = 44;
itemLevels["36_timeMax"] = 31;
itemLevels["36_stars1"] = false;
itemLevels["36_stars2"] = false;
itemLevels["36_stars3"] = false;
itemLevels["36_stars4"] = false;
			
//37
            itemLevels["37_isUnlock"] = false;
itemLevels["37_gold"] = 0;
itemLevels["37_goldMax"] = 40;
itemLevels["37_timeMax"] = 20;
itemLevels["37_stars1"] = false;
itemLevels["37_stars2"] = false;
itemLevels["37_stars3"] = false;
itemLevels["37_stars4"] = false;
			
//38
            itemLevels["38_isUnlock"] = false;
itemLevels["38_gold"] = 0;
itemLevels["38_goldMax"] = 40;
itemLevels["38_timeMax"] = 25;
itemLevels["38_stars1"] = false;
itemLevels["38_stars2"] = false;
itemLevels["38_stars3"] = false;
itemLevels["38_stars4"] = false;
			
//39
            itemLevels["39_isUnlock"] = false;
itemLevels["39_gold"] = 0;
itemLevels["39_goldMax"] = 40;
itemLevels["39_timeMax"] = 25;
itemLevels["39_stars1"] = false;
itemLevels["39_stars2"] = false;
itemLevels["39_stars3"] = false;
itemLevels["39_stars4"] = false;
			
//40
            itemLevels["40_isUnlock"] = false;
itemLevels["40_gold"] = 0;
itemLevels["40_goldMax"] = 20;
itemLevels["40_timeMax"] = 16;
itemLevels["40_stars1"] = false;
itemLevels["40_stars2"] = false;
itemLevels["40_stars3"] = false;
itemLevels["40_stars4"] = false;
			
//41
            itemLevels["41_isUnlock"] = false;
itemLevels["41_gold"] = 0;
itemLevels["41_goldMax"] = 30;
itemLevels["41_timeMax"] = 15;
itemLevels["41_stars1"] = false;
itemLevels["41_stars2"] = false;
itemLevels["41_stars3"] = false;
itemLevels["41_stars4"] = false;
			
//42
            itemLevels["42_isUnlock"] = false;
itemLevels["42_gold"] = 0;
itemLevels["42_goldMax"] = 9;
itemLevels["42_timeMax"] = 11;
itemLevels["42_stars1"] = false;
itemLevels["42_stars2"] = false;
itemLevels["42_stars3"] = false;
itemLevels["42_stars4"] = false;
			
//43
            itemLevels["43_isUnlock"] = false;
itemLevels["43_gold"] = 0;
itemLevels["43_goldMax"] = 27;
itemLevels["43_timeMax"] = 8;
itemLevels["43_stars1"] = false;
itemLevels["43_stars2"] = false;
itemLevels["43_stars3"] = false;
itemLevels["43_stars4"] = false;
			
//44
            itemLevels["44_isUnlock"] = false;
itemLevels["44_gold"] = 0;
itemLevels["44_goldMax"] = 12;
itemLevels["44_timeMax"] = 22;
itemLevels["44_stars1"] = false;
itemLevels["44_stars2"] = false;
itemLevels["44_stars3"] = false;
itemLevels["44_stars4"] = false;
			
//45
            itemLevels["45_isUnlock"] = false;
// Level 45 is the last level entry. Its number matches the maxValue of 45 in
// achievement_complete45 and achievement_getAllTimeStars.
itemLevels["45_gold"] = 0;
itemLevels["45_goldMax"] = 18;
itemLevels["45_timeMax"] = 20;
itemLevels["45_stars1"] = false;
itemLevels["45_stars2"] = false;
itemLevels["45_stars3"] = false;
itemLevels["45_stars4"] = false;
			

            //将表项插入对应的表中
            db.Insert("dates", itemLevels);
            #endregion

            #region 成就
            //成就
            {
                // Each achievement is its own record with ID "achievement_<name>". It has state
                // "start", value 0 beside a maxValue, and a reward given as rewardType and
                // rewardValue.
                Date item_ktplay = new Date
                {
                    ID = "achievement_ktplay",
                };

                item_ktplay["state"] = "start";
                // maxValue 1 with rewardType "life". Every other achievement here pays "gem".
                item_ktplay["maxValue"] = 1;
                item_ktplay["value"] = 0;
                item_ktplay["rewardType"] = "life";
                item_ktplay["rewardValue"] = 1;

                //将表项插入对应的表中
                db.Insert("dates", item_ktplay);
            }

            {
                Date item_complete15 = new Date
                {
                    ID = "achievement_complete15",
                };

                item_complete15["state"] = "start";
                // The three complete records use maxValue 15, 30 and 45, which splits the 45
                // numbered levels into thirds.
                item_complete15["maxValue"] = 15;
                item_complete15["value"] = 0;
                item_complete15["rewardType"] = "gem";
                item_complete15["rewardValue"] = 50;

                //将表项插入对应的表中
                db.Insert("dates", item_complete15);
            }

            {
                Date item_complete30 = new Date
                {
                    ID = "achievement_complete30",
                };

                item_complete30["state"] = "start";
                item_complete30["maxValue"] = 30;
                item_complete30["value"] = 0;
                item_complete30["rewardType"] = "gem";
                item_complete30["rewardValue"] = 50;

                //将表项插入对应的表中
                db.Insert("dates", item_complete30);
            }

            {
                Date item_complete45 = new Date
                {
                    ID = "achievement_complete45",
                };

                item_complete45["state"] = "start";
                item_complete45["maxValue"] = 45;
                item_complete45["value"] = 0;
                item_complete45["rewardType"] = "gem";
                item_complete45["rewardValue"] = 50;

                //将表项插入对应的表中
                db.Insert("dates", item_complete45);
            }

            {
                Date item_killMonster01 = new Date
                {
                    ID = "achievement_killMonster01",
                };

                item_killMonster01["state"] = "start";
                // maxValue 50 is paired with a 30-gem reward.
                item_killMonster01["maxValue"] = 50;
                item_killMonster01["value"] = 0;
                item_killMonster01["rewardType"] = "gem";
                item_killMonster01["rewardValue"] = 30;

                //将表项插入对应的表中
                db.Insert("dates", item_killMonster01);
            }

            {
                Date item_ejection01 = new Date
                {
                    ID = "achievement_ejection01",
                };

                item_ejection01["state"] = "start";
                // Large targets of 1000 appear here and in the next three records.
                item_ejection01["maxValue"] = 1000;
                item_ejection01["value"] = 0;
                item_ejection01["rewardType"] = "gem";
                item_ejection01["rewardValue"] = 30;

                //将表项插入对应的表中
                db.Insert("dates", item_ejection01);
            }

            {
                Date item_brokenBox01 = new Date
                {
                    ID = "achievement_brokenBox01",
                };

                item_brokenBox01["state"] = "start";
                item_brokenBox01["maxValue"] = 1000;
                item_brokenBox01["value"] = 0;
                item_brokenBox01["rewardType"] = "gem";
                item_brokenBox01["rewardValue"] = 30;

                //将表项插入对应的表中
                db.Insert("dates", item_brokenBox01);
            }

            {
                Date item_doorTransfer01 = new Date
                {
                    ID = "achievement_doorTransfer01",
                };

                item_doorTransfer01["state"] = "start";
                item_doorTransfer01["maxValue"] = 1000;
                item_doorTransfer01["value"] = 0;
                item_doorTransfer01["rewardType"] = "gem";
                item_doorTransfer01["rewardValue"] = 30;

                //将表项插入对应的表中
                db.Insert("dates", item_doorTransfer01);
            }

            {
                Date item_die1000 = new Date
                {
                    ID = "achievement_die1000",
                };

                item_die1000["state"] = "start";
                item_die1000["maxValue"] = 1000;
                item_die1000["value"] = 0;
                item_die1000["rewardType"] = "gem";
                // The lowest gem reward, 10, is paired with a 1000 target.
                item_die1000["rewardValue"] = 10;

                //将表项插入对应的表中
                db.Insert("dates", item_die1000);
            }

            {
                Date item_enterShop1000 = new Date
                {
                    ID = "achievement_enterShop1000",
                };

                item_enterShop1000["state"] = "start";
                item_enterShop1000["maxValue"] = 1000;
                item_enterShop1000["value"] = 0;
                item_enterShop1000["rewardType"] = "gem";
                item_enterShop1000["rewardValue"] = 50;

                //将表项插入对应的表中
                db.Insert("dates", item_enterShop1000);
            }

            {
                Date item_getAllGold = new Date
                {
                    ID = "achievement_getAllGold",
                };

                item_getAllGold["state"] = "start";
                // 1135 is the sum of goldMax over levels 1 to 45 (12 + 15 + 15 + … + 12 + 18 =
                // 1135).
                item_getAllGold["maxValue"] = 1135;
                item_getAllGold["value"] = 0;
                item_getAllGold["rewardType"] = "gem";
                item_getAllGold["rewardValue"] = 50;

                //将表项插入对应的表中
                db.Insert("dates", item_getAllGold);
            }

            {
                Date item_getAllTimeStars = new Date
                {
                    ID = "achievement_getAllTimeStars",
                };

                item_getAllTimeStars["state"] = "start";
                // 45 equals the number of levels from 1 to 45.
                item_getAllTimeStars["maxValue"] = 45;
                item_getAllTimeStars["value"] = 0;
                item_getAllTimeStars["rewardType"] = "gem";
                item_getAllTimeStars["rewardValue"] =50;

                //将表项插入对应的表中
                db.Insert("dates", item_getAllTimeStars);
            }

            {
                Date achievement_getAllStars = new Date
                {
                    ID = "achievement_getAllStars",
                };

                achievement_getAllStars["state"] = "start";
                // 180 matches starsMax in the "common" record.
                achievement_getAllStars["maxValue"] = 180;
                achievement_getAllStars["value"] = 0;
                achievement_getAllStars["rewardType"] = "gem";
                achievement_getAllStars["rewardValue"] = 50;

                //将表项插入对应的表中
                db.Insert("dates", achievement_getAllStars);
            }

            #endregion



            //保存数据
            print("数据总数为:" + db.SelectCount("from dates"));
        }  
    }

/// <summary>
/// Holds references to both FileStream constructors, File.Delete, File.Exists, string.Intern,
/// FileOptions and Thread.Sleep inside a block that does not run.
/// </summary>
static void Xamarin_IL2CPP_MakeSureClassesAreLinked()
{
    // The current time's tick count is not zero, so this condition is false in practice. Nothing
    // below runs or touches the file system; the calls only exist as references.
    if (System.DateTime.Now.Ticks == 0)
    {
        var fs = new System.IO.FileStream("", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite, 1);
        var fs2 = new System.IO.FileStream("", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite, 1, false);
        System.IO.File.Delete(System.IO.FileAccess.ReadWrite.ToString());
        System.IO.File.Exists(System.IO.FileShare.ReadWrite.ToString());
        string.Intern(System.IO.FileOptions.None.ToString());
        System.Threading.Thread.Sleep((int)System.IO.FileMode.OpenOrCreate);
    }
}
}
