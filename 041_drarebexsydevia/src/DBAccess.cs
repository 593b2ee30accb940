using System;
using System.Data.OleDb;
using System.Globalization;
using System.Runtime.InteropServices;

using ADODB;
using drarebex.sydevia;
using drarebex.sydevia.nonfood.objtypes;
using CyteRel.bCAD4;


namespace drarebex.sydevia
{
    public class DBAccess
    {
        /// <summary>
        /// Jet 4.0 is a 32-bit provider, so the .mdb can only be opened from a 32-bit process.
        /// </summary>
        private const string _provider = "Microsoft.Jet.OLEDB.4.0";

        // имя столбца с псевдонимами блоков
        public const string BLOCKALIAS = "BlockAlias";

        // имя столбца с именами блоков обектов
        public const string BLOCKNAME = "BlockName";

        // имя столбца с именами объектов из блоков
        public const string OBJECTNAME = "ObjectName";


        // имя столбца с артикулами объектов из блоков
        public const string OBJECTCODE = "ObjectName";

        // имя столбца со значениями поля - существует ли блок объекта
        public const string BLOCKEXIST = "BlockExist";

        // имя столбца с значениями поля - добавлять ли объект в спецификацию
        public const string ADDTOREPORT = "AddToReport";

        // имя столбца с комментариями об объектах в таблице
        public const string OBJECTCOMMENT = "ObjectComment";


        // имя столбца с ценами объектов из блоков
        public const string PRICE = "Price";

        private string _path;
        private ConnectionClass m_conn;


        // фактически, конструктор. я знаю в каком файле будет храниться БД,
        // в остальном - чистый лист.
        public DBAccess()
        {
            // The database file sits at a fixed place under the bCAD applet folder. The connection
            // is opened only when openConnection is called.
            _path = bCAD.getAppletDir() + "Briririx\\sydevia.mdb";
            m_conn = null;
        }


        // Открывает подключение к указанной в конструкторе БД через указанный
        // драйвер и с указанными правами доступа (чтение или чтение-запись).
        // Возвращает: true если открыло;
        //            false если не открыло.
        public virtual bool openConnection(bool onlyRead)
        {
            onlyRead = false;

            try
            {
                m_conn = new ConnectionClass();
                m_conn.Provider = _provider;

                // Open waits at most 10 seconds for the Jet provider before it fails with a
                // COMException.
                m_conn.ConnectionTimeout = 10;

                m_conn.ConnectionString = "Data Source=" + _path + ";User Id=;Password=;";

                m_conn.Mode = onlyRead ? ConnectModeEnum.adModeRead : ConnectModeEnum.adModeReadWrite;
                m_conn.Open("", "", "", 0);
            }
            catch(COMException)
            {
                // After a failed open the field is reset, so getConnection returns null and the
                // other methods fail when they use it.
                m_conn = null;

                return false;
            }
            return true;
        }


        // Возвращает объект "подключение к БД",
        // открытое методом openConnection(...),
        // Примечание: редактирование этого объекта НЕ рекомендуется,
        //             для этго есть спец. методы.
        public virtual ConnectionClass getConnection()
        {
            // Returns null if openConnection was not called or did not succeed.
            return m_conn;
        }


        // Создается новая таблица в БД, вида:
        // ----------------------------------------------
        // | BlockAlias  BlockName  ObjectName     |   |
        // ---------------------------------------
        // BlockAlias, BlockName и ObjectName - типы String
        // НЕ открывать в режиме чтения.
        public virtual bool createTable(string tblName) 
                                                   
        {
            try
            {
                // ObjectCode is TEXT(10), and BlockExist and AddToReport default to TRUE. The
                // INSERT methods below rely on these defaults for the columns they leave out.
                // Price has to be NOT NULL for getObjectPrice to always read a number. The call
                // fails with a COMException if the table already exists.
                string createTableCmd = "CREATE TABLE " + tblName +
                                        "( BlockAlias TEXT(50) DEFAULT NULL, " +
                                        "BlockName TEXT(50) DEFAULT NULL, " +
                                        "ObjectName TEXT(127) DEFAULT NULL, " +
                                        "ObjectCode TEXT(10) DEFAULT NULL, "+ 
                                        "BlockExist BIT DEFAULT TRUE, " +
                                        "AddToReport BIT DEFAULT TRUE, "+
                                        "ObjectComment TEXT(254) DEFAULT NULL, " +
                                        "Price money NOT NULL DEFAULT 0.00)";

                // Execute needs an out argument for the count of affected records, and that count
                // is not used.
                object dummyParam = 0;
                m_conn.Execute(createTableCmd, out dummyParam);
            }
            catch (COMException e)
            {
                bCAD.traceMessage(e.Message);
                return false;
            }
            return true;
        }


        // Ищет по таблице GUI_lbl (ключ, значение, комментарий)
        // значение по ключу.
        // Возвращает:  null, если не нашлось строки с таким ключом,
        //              значение, если нашлось.
        public virtual string getGUIString(string key)
        {
            try
            {
                string selectCmd = "SELECT value FROM GUI_lbl WHERE key = '" + escapeValue(key) + "'";

                object dummyParam = 0;
                RecordsetClass rSet = (RecordsetClass)m_conn.Execute(selectCmd, out dummyParam);

                // A key that matches more than one row is treated like a missing key, so the
                // caller gets null in both cases and cannot tell them apart.
                if (rSet.RecordCount > 1 || rSet.EOF)
                    return null;
                else
                    return rSet.Fields["value"].Value.ToString();
            }
            catch (COMException)
            {
                return null;
            }
        }


        // Удваивает одинарные кавычки, чтобы значение можно было
        // безопасно вставить в строковый литерал SQL.
        private static string escapeValue(string val)
        {
            // Only quotes are doubled. Table and column names passed to other methods are joined
            // into the SQL unchanged.
            return val == null ? null : val.Replace("'", "''");
        }


        private string getValueString(string val)
        {
            // A null argument becomes the SQL keyword NULL without quotes, so the column stores
            // NULL rather than an empty string. Other values are quoted after their quotes are
            // doubled.
            return val != null ? "'" + escapeValue(val) + "'" : "NULL";
        }


        // Открывать в режиме чтения-записи!
        // Метод записывает новую информацию - строку с псевдонимом
        // блока, именем блока, именем объекта из блока,
        // присутствует ли блок в документе, добавлять ли объект
        // в спецификацию.
        // В случае неудачи возвращает false.
        public virtual bool createDataRow(string tblName, string blockAlias, string blockName, string objName, bool blockExist, bool AddToReport)
        {
            try
            {

                string insertCmd = "INSERT INTO " + tblName +
                                   " (BlockAlias, BlockName, ObjectName, BlockExist, AddToReport) VALUES ( " +
                                   getValueString(blockAlias) + "," +
                                   getValueString(blockName) + "," +
                                   getValueString(objName) + "," +
                                   blockExist + "," +
                                   AddToReport+")";
                object dummyParam = 0;
                m_conn.Execute(insertCmd, out dummyParam);
            }
            catch (COMException)
            {
                return false;
            }
            return true;
        }


        // Открывать в режиме чтения-записи!
        // Метод записывает новую информацию - строку с псевдонимом
        // блока, именем блока, именем объекта из блока.
        // Присутствие блока в документе, добавление в спецификацию -
        // принимают по умолч. истинное значение.
        // В случае неудачи возвращает false.
        public virtual bool createDataRow(string tblName, string blockAlias, string blockName, string objName)
        {
            try
            {
                // Unlike the overload above, nulls here become an empty quoted string '' instead
                // of NULL, and BlockExist and AddToReport take the table defaults of TRUE.
                string insertCmd = "INSERT INTO " + tblName +
                                   " (BlockAlias, BlockName, ObjectName) VALUES ( '" +
                                   escapeValue(blockAlias) + "','" +
                                   escapeValue(blockName) + "','" +
                                   escapeValue(objName) + "')";
                object dummyParam = 0;
                m_conn.Execute(insertCmd, out dummyParam);
            }
            catch (COMException)
            {
                return false;
            }
            return true;
        }


        // Открывать в любом режиме;
        // Метод берет имя блока по его псевдониму;
        // в случае неудачи возвращает null;
        // при нахождении нескольких имен блоков - null.
        public virtual string getBlockName(string tblName, string blockAlias)
        {
            try
            {
                string selectCmd = "SELECT blockName FROM " + tblName +
                                   " WHERE BlockAlias = '" + escapeValue(blockAlias) + "'";

                object dummyParam = 0;
                RecordsetClass recordSet = (RecordsetClass)m_conn.Execute(selectCmd, out dummyParam);

                // Returns null both when no row matches and when the alias matches several rows,
                // so an alias must appear once in the table to be found.
                if (recordSet.RecordCount > 1 || recordSet.EOF)
                    return null;

                // Moves onto the first row if the cursor is positioned before it; after the EOF
                // check above, at least one row exists.
                if (recordSet.BOF)
                {
                    recordSet.MoveNext();
                }

                Fields flds = recordSet.Fields;

                // A row whose BlockName is NULL in the table makes Value null here. The resulting
                // exception is not a COMException, so it reaches the caller.
                return flds[0].Value.ToString();
            }
            catch (COMException)
            {
                return null;
            }
        }


        // Открывать в любом режиме;
        // Метод берет имя объекта по псевдониму блока;
        // в случае неудачи возвращает null;
        // при нахождении нескольких имен - null.
        public virtual string getObjectName(string tblName, string blockAlias)
        {
            try
            {
                string selectCmd = "SELECT ObjectName FROM " + tblName +
                                   " WHERE BlockAlias = '" + escapeValue(blockAlias) + "'";

                object dummyParam = 0;
                RecordsetClass recordSet = (RecordsetClass)m_conn.Execute(selectCmd, out dummyParam);

                if (recordSet.RecordCount > 1 || recordSet.EOF)
                    return null;

                if (recordSet.BOF)
                {
                    recordSet.MoveNext();
                }

                Fields flds = recordSet.Fields;
                return flds[0].Value.ToString();
            }
            catch (COMException)
            {
                return null;
            }
        }


        // Открывать в любом режиме;
        // Метод берет псевдоним блока по имени объекта;
        // в случае неудачи возвращает null;
        // при нахождении нескольких псевдонимов - null.
        public virtual string getBlockAlias (string tblName,string objName)
        {
            // убираем часть имени с RAL \ цвет
            int indFirstRAL = objName.IndexOf("RAL");

            if (indFirstRAL != -1)
                objName = objName.Substring(0, indFirstRAL).Trim();

            try
            {
                string selectCmd = "SELECT BlockAlias FROM " + tblName +
                                   " WHERE ObjectName = '" + escapeValue(objName) + "'";

                object dummyParam = 0;
                RecordsetClass recordSet = (RecordsetClass)m_conn.Execute(selectCmd, out dummyParam);

                // A name shared by several rows gives null, the same as a name with no row.
                if (recordSet.RecordCount > 1 || recordSet.EOF)
                    return null;

                if (recordSet.BOF)
                {
                    recordSet.MoveNext();
                }

                Fields flds = recordSet.Fields;
                return flds[0].Value.ToString();
            }
            catch (COMException)
            {
                return null;
            }
        }


        // Открывать в любом режиме;
        // Метод берет цену объекта по псевдониму блока;
        // в случае неудачи либо отсутствия таблицы
        // возвращает 0;
        public virtual double getObjectPrice(string tblName, string blockAlias)
        {
            try
            {
                string selectCmd = "SELECT Price FROM " + tblName +
                                   " WHERE BlockAlias = '" + escapeValue(blockAlias) + "'";

                object dummyParam = 0;
                RecordsetClass recordSet = (RecordsetClass)m_conn.Execute(selectCmd, out dummyParam);

                // Both "no row" and "several rows" give 0, which cannot be told apart from a real
                // zero price. Price is NOT NULL DEFAULT 0.00 in createTable, so new rows read back
                // as 0.
                if (recordSet.RecordCount > 1 || recordSet.EOF)
                    return 0;

                if (recordSet.BOF)
                {
                    recordSet.MoveNext();
                }

                Fields flds = recordSet.Fields;
                // The value goes through ToString and back with the current culture, so it reads
                // correctly only while both conversions use the same decimal separator.
                return Convert.ToDouble(flds[0].Value.ToString());
            }
            catch (COMException)
            {
                return 0;
            }
        }


        // Переходим к работе с записями;
        // Открывается запись открытой таблицы;
        // В случае неудачи возвращается null.
        // ВНИМАНИЕ! Открывать исключительно в режиме для чтения.
        // Иначе вводить данные в ячейки будет невозможно.
        public virtual RecordsetClass getTableRecordsetForRead(string tblName)
        {
            RecordsetClass rs = new RecordsetClass();

            try
            {
                // A static, read-only cursor takes a snapshot of the whole table. The caller is
                // responsible for closing the recordset. Returns null if the table cannot be
                // opened.
                rs.Open(tblName,
                        m_conn,
                        CursorTypeEnum.adOpenStatic,
                        LockTypeEnum.adLockReadOnly,
                        (int)CommandTypeEnum.adCmdTable);
                return rs;
            }
            catch (COMException)
            {
                return null;
            }
        }


        // Открывать в режиме чтения-записи.
        // Метод задает новые имя блока и имя объекта
        // объекту с псевдонимом blockAlias.
        // Возвращает истину при успехе.

        public virtual bool setObjectBlockName(string tblName, string blockAlias, string blockName, string objName)
        {
            try
            {
                string updateObjectNameCmd = "UPDATE " + tblName +
                                             " SET BlockName = '" + escapeValue(blockName) + "', " +
                                             "ObjectName = '" + escapeValue(objName) + "' WHERE BlockAlias = '" + escapeValue(blockAlias)+"'";

                // The UPDATE changes every row with this alias. If no row matches, it still
                // succeeds and returns true.
                object dummyParam = 0;
                m_conn.Execute(updateObjectNameCmd, out dummyParam);
            }
            catch (COMException e)
            {
                bCAD.traceMessage(e.Message);
                return false;
            }
            return true;
        }


        // Открывать в режиме чтения-записи.
        // Метод задает новую цену
        // объекту с псевдонимом blockAlias.
        // Возвращает истину при успехе.
        public virtual bool setObjectPrice(string tblName, string aliasCol, string priceCol, string blockAlias, double newPrice)
        {
            try
            {
                // priceCol and aliasCol are put into the SQL as they are, so they must be real
                // column names. The price uses the invariant culture, so 12.5 is written as "12.5"
                // even where the decimal separator is a comma.
                string updateCmd = "UPDATE " + tblName +
                                   " SET " + priceCol +" = " + newPrice.ToString(CultureInfo.InvariantCulture) +
                                   " WHERE " + aliasCol + " = '" + escapeValue(blockAlias) + "'";

                // As with setObjectBlockName, an alias with no matching row gives true while
                // nothing is changed.
                object dummyParam = 0;
                m_conn.Execute(updateCmd, out dummyParam);
            }
            catch (COMException)
            {
                return false;
            }
            return true;
        }


        // Закрывает связь с БД.
        public virtual bool closeConnection()
        {
            // Calling this again, or before openConnection, does nothing. The connection reference
            // is kept, so the same object can be opened again.
            if (m_conn != null && m_conn.State == (int)ObjectStateEnum.adStateOpen)
                m_conn.Close();
            return true;
        }


        private string getColumnStr(string name, string type, string defVal,bool last)
        {
            // defVal null leaves out the DEFAULT clause, and the literal "NULL" gives " DEFAULT
            // NULL". Any other value makes the column NOT NULL with that default. For example
            // ("Price","money","0.00",true) gives "Price money NOT NULL DEFAULT 0.00", and
            // last=false adds ", " to join the next column.
            return name + " " + type + (defVal == null ? "" : (defVal.Equals("NULL")?" DEFAULT " : " NOT NULL DEFAULT ")+defVal)+(last ? "" : ", ");
        }

        // Достать материал из графической БД пользователя. В случае неудачи
        // вернуть null.
        // Параметры:
        // tblName - имя таблицы;
        // type - тип материала;
        // name - название материала.
        public virtual Material getMaterial(string tblName, int type, string name)
        {
            try
            {
                string selectNonFoodCmd = "SELECT * FROM " + tblName +
                                   " WHERE " + nfType + "= " + type +
                                   " AND " + nfName + "= '" + escapeValue(name) + "'";
                object dummyParam = 0;
                RecordsetClass recordSet = (RecordsetClass)m_conn.Execute(selectNonFoodCmd, out dummyParam);

                // Unlike the single-value lookups, several matching rows do not give null here;
                // the first row is used.
                if (recordSet.EOF)
                    return null;

                if (recordSet.BOF)
                {
                    recordSet.MoveNext();
                }

                Fields flds = recordSet.Fields;

                Material material = new Material();

                material.type = type;

                material.name = name;

                Field field = flds[nfTextureFile];
                // Texture and reflection files may be NULL in the table and stay null on the
                // material. The numeric fields below have no such check.
                material.textureFile = field.Value == null ? null : field.Value.ToString();

                field = flds[nfReflFile];
                material.reflectionFile = field.Value == null ? null : field.Value.ToString();

                // Each number is converted through its string form in the current culture. A NULL
                // in any of these columns ends in a non-COM exception that reaches the caller.
                material.texture_amount = Convert.ToDouble(flds[nfTextureAmount].Value.ToString());
                material.textureSizeX = Convert.ToDouble(flds[nfTextureSizeX].Value.ToString());
                material.textureSizeY = Convert.ToDouble(flds[nfTextureSizeY].Value.ToString());

                material.r = Convert.ToInt32(flds[nfRed].Value.ToString());
                material.g = Convert.ToInt32(flds[nfGreen].Value.ToString());
                material.b = Convert.ToInt32(flds[nfBlue].Value.ToString());

                material.shininess = Convert.ToDouble(flds[nfShininess].Value.ToString());
                material.roughness = Convert.ToDouble(flds[nfRoughness].Value.ToString());
                material.transparensy = Convert.ToDouble(flds[nfTransparensy].Value.ToString());
                material.selfillum = Convert.ToDouble(flds[nfSelfillum].Value.ToString());
                material.reflection = Convert.ToDouble(flds[nfReflection].Value.ToString());
                material.randomness = Convert.ToDouble(flds[nfRandomness].Value.ToString());
                material.refraction = Convert.ToDouble(flds[nfRefraction].Value.ToString());

                material.matID = flds[nfIdMat].Value.ToString();

                return material;
            }
            catch (COMException e)
            {
                bCAD.traceMessage(e.Message);
                return null;
            }
         }


        // Достать все имена и идентификаторы материалов данного типа. В случае
        // неудачи вернуть null.
        // Параметры:
        // tblName - имя таблицы;
        // type - тип материала;
        public virtual MaterialGui[] getMaterialGui(string tblName, int type)
        {
            try
            {
                string matSelCmd = "SELECT " + nfName + ", " + nfIdMat +
                                " FROM " + tblName + " WHERE " + nfType + "= " + type;
                
                object dummyParam = 0;
                RecordsetClass rs = (RecordsetClass)m_conn.Execute(matSelCmd, out dummyParam);

                if (rs.EOF)
                    return null;

                if (rs.BOF)
                {
                    rs.MoveNext();
                }

                var list = new System.Collections.Generic.List<MaterialGui>();

                // A do/while is safe because the EOF check above ensures there is at least one
                // row.
                do
                {
                    var materialGui = new MaterialGui ();

                    materialGui.type = type;
                    materialGui.name = rs.Fields[nfName].Value.ToString();
                    materialGui.guid = rs.Fields[nfIdMat].Value.ToString();

                    list.Add(materialGui);

                    rs.MoveNext();
                }
                while (!rs.EOF);

                // The list always holds at least one item here, since the loop runs at least once.
                return list.Count == 0 ? null : list.ToArray ();
            }
            catch (COMException e)
            {
                bCAD.traceMessage(e.Message);
                return null;
            }
        }


        #region UpdateTable_XXX

        /// <summary>
        /// Adds one pool row with the ID, name, material type, angle flag and image file. Errors
        /// are only traced, so the caller never learns whether the row was written.
        /// </summary>
        public virtual void addPoolRow(string tblName, int id, string name, int matType, bool angularly, string imgFile)
        {
            try
            {
                string insertCmd = "INSERT INTO " + tblName +
                                   " (" + nfID +
                                   ", " + nfName +
                                   ", " + nfMatType +
                                   ", " + nfAngularly +
                                   ", " + nfImgFile +
                                   ") VALUES ( " +
                                   id + "," +
                                   getValueString(name) + "," +
                                   matType + "," +
                                   angularly + "," +
                                   getValueString(imgFile) + ")";

                object dummyParam = 0;
                m_conn.Execute(insertCmd, out dummyParam);
            }
            catch (COMException ee)
            {
                bCAD.traceMessage(ee.Message);
            }
        }

        /// <summary>
        /// Adds one row that points to a pool through poolID. The price is written with the
        /// invariant culture. As in addPoolRow, a failure is only traced.
        /// </summary>
        public virtual void addForteRow(string tblName, int id, int poolID, string alias,
                                        string code, string name, string blockFile,
                                        string insertFile, double price)
        {
            try
            {
                string insertCmd = "INSERT INTO " + tblName +
                                   " (" + nfID +
                                   ", " + nfPoolID +
                                   ", " + nfAlias +
                                   ", " + nfCode +
                                   ", " + nfName +
                                   ", " + nfBlockFile +
                                   ", " + nfInsertFile +
                                   ", " + nfPrice +
                                   ") VALUES ( " +
                                   id + "," +
                                   poolID + "," +
                                   getValueString(alias) + "," +
                                   getValueString(code) + "," +
                                   getValueString(name) + "," +
                                   getValueString(blockFile) + "," +
                                   getValueString(insertFile) + "," +
                                   price.ToString(CultureInfo.InvariantCulture) + ")";

                object dummyParam = 0;
                m_conn.Execute(insertCmd, out dummyParam);
            }
            catch (COMException e)
            {
                bCAD.traceMessage(e.Message);
            }
        }

        /// <summary>
        /// A generic single-value lookup where the caller gives the column names. Returns null when
        /// no row matches or when several do.
        /// </summary>
        public virtual string getStringFromTbl(string tblName,string colName, string aliasColName, string alias)
        {
            try
            {
                string selectNonFoodCmd = "SELECT " + colName +
                                   " FROM " + tblName +
                                   " WHERE " + aliasColName + " = '" + escapeValue(alias) + "'";

                object dummyParam = 0;
                RecordsetClass recordSet = (RecordsetClass)m_conn.Execute(selectNonFoodCmd, out dummyParam);

                // Same rule as the named lookups above: the alias must match exactly one row.
                if (recordSet.RecordCount > 1 || recordSet.EOF)
                    return null;

                if (recordSet.BOF)
                {
                    recordSet.MoveNext();
                }

                Fields flds = recordSet.Fields;

                return flds[0].Value.ToString();
            }
            catch (COMException)
            {
                return null;
            }
        }

        #endregion

        #region Константы
        // Общие данные	
        public static string nfType = "Type";
        /// <summary>
        /// Name and Type are shared by the material, pool and forte queries. Renaming either one
        /// changes the SQL of all three.
        /// </summary>
        public static string nfName = "Name";
												
		// Данные для материалов
        public static string nfTextureFile = "TextureFile";
        public static string nfReflFile = "ReflFile";  		
        public static string nfTextureAmount = "TextureAmount";	
        public static string nfTextureSizeX = "TextureSizeX";	
        public static string nfTextureSizeY = "TextureSizeY";	
        public static string nfRed = "Red";				
        public static string nfGreen = "Green";			
        public static string nfBlue = "Blue";	
        public static string nfShininess = "Shininess";
        public static string nfRoughness = "Roughness";
        public static string nfTransparensy = "Transparensy";
        public static string nfSelfillum = "Selfillum";
        public static string nfReflection = "Reflection";
        public static string nfRandomness = "Randomness";
        public static string nfRefraction = "Refraction";
												
		// Данные для пулов
        public static string nfID = "ID";	
        public static string nfMatType = "MatType";
																
        public static string nfAngularly = "Angularly";
        public static string nfImgFile = "ImgFile";
												
		// Данные для пулов и форте
        public static string nfPoolID = "PoolID";
        public static string nfAlias = "Alias";
        public static string nfCode = "Code";
        public static string nfBlockFile = "BlockFile";
        public static string nfInsertFile = "InsertFile";
        public static string nfPrice = "Price";
												
		// Данные для форте
        public static string nfAddToReport = "AddToReport";
        public static string nfClassName = "ClassName";
												
		// экспериментальные
        public static string nfIdSec = "idSec";
        /// <summary>
        /// The material identifier is read from the GUID column both in getMaterial and in
        /// getMaterialGui.
        /// </summary>
        public static string nfIdMat = "GUID";
        #endregion
    }
}
