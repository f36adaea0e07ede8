using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class DefaultPhoneInterface : SaleReportPhoneInterface
    {
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                DataTable dataTable = new DataTable();
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048193), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048206), CardNoConverter.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048227), SentinelHolder096.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048246), Holder0892.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048263), SentinelHolder060.GetValue(back));
                DateTime now = DateTime.Now;
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048280), ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(1235589), SharedHolder039.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048303), CardDateConverter.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048310), Holder0372.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048329), Laurel.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(29375), InstanceHolder26.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048350), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048371), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048394), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048411), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(1186102), Md5Hasher.Hash(SentinelHolder054.GetValue(back), IntConstants.GetIndex(204960)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554685), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554700), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554715), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554730), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554745), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048424), SharedSlot075.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048441), CardNoExtractor.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048454), AmountExtractor.GetValue(back));
                now = DateTime.Now;
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048467), ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048484), StringTable.GetString(12982));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048495), StringTable.GetString(2048514));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048535), SingletonHolder131.Transform(CardNoConverter.GetValue(back)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048552), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048577), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(96891), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048596), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048611), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048638), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048655), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048680), StringTable.GetString(14008));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048707), CardDateConverter.GetValue(back));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048722), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048745), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048768), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048791), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048814), "");
                try
                {
                    dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2048837), dataTable, dictionary));
                }
                catch { throw; }
                string text = "";

                if (dataTable.Rows.Count > IntConstants.GetIndex(204964))
                {
                    text = dataTable.Rows[IntConstants.GetIndex(204968)][IntConstants.GetIndex(204972)].ToString().Trim();
                }
                else
                {
                    string[] obj = new string[IntConstants.GetIndex(204976)];
                    obj[IntConstants.GetIndex(204980)] = StringTable.GetString(2048868);
                    obj[IntConstants.GetIndex(204984)] = EscapeSqlText(CardNoExtractor.GetValue(back));
                    obj[IntConstants.GetIndex(204988)] = StringTable.GetString(2048957);
                    obj[IntConstants.GetIndex(204992)] = EscapeSqlText(CardNoConverter.GetValue(back));
                    obj[IntConstants.GetIndex(204996)] = StringTable.GetString(3626);
                    string query = string.Concat(obj);

                    DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(query).Tables[IntConstants.GetIndex(205000)];

                    if (dataTable2.Rows.Count > IntConstants.GetIndex(205004))
                    {
                        text = dataTable2.Rows[IntConstants.GetIndex(205008)][IntConstants.GetIndex(205012)].ToString();
                        if (!string.IsNullOrEmpty(Holder1082.GetValue(back)))
                        {
                            byte[] array = Convert.FromBase64String(Holder1082.GetValue(back));
                            MemoryStream stream = Base64Decoder.ToStream(array);
                            array = SharedSlot011.ReadBytes(StreamReaderFactory.Create(stream), BufferSizeProvider.GetSize(Sage.GetLength(stream)));
                            string text2 = string.Concat(StringTable.GetString(2048994), text, StringTable.GetString(2049085));
                            int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text2, array);
                        }
                    }
                    else
                    {
                        text = "";
                    }
                }
                if (text.Trim() == "")
                {
                    return StringTable.GetString(1445721);
                }
                dataTable.Dispose();
                return text;
            }
            catch
            {
            }
            return StringTable.GetString(3519);
        }
    }
}
