/*
 * Builds one database command from a customer's details, the old and new address, up to three
 * image values, coordinates, distance, line, reason, price type and two timestamps, then runs it
 * against the database chosen by DbName and reports whether it changed anything. Each fixed
 * fragment of the command text comes from StringTable by numeric key, and every caller-supplied
 * value passes through EscapeSqlLiteral before concatenation. Which of eight fragment layouts is
 * used depends on which of Image1, Image2 and Image3 are empty strings. If anything in that path
 * throws, a separate layout that always includes all three images is built and run instead, and
 * its outcome becomes the result.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 基础接口类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 修改客户地址
        /// </summary>
        public bool UpdateCustomerupdate(string DbName, string BTypeID, string ETypeID, string OldAddress, string NewAddress, string UpdateReason,
            string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string BtypeName,
            string phone, string priceType)
        {
            // Holds the outcome; every path assigns it from the same test, a returned count
            // greater than zero, unless the catch path itself throws.
            bool b = false;
            string now;

            // Local time, read once here for the first timestamp; a second DateTime.Now is read
            // later inside each array, so the two can differ by the time spent in between.
            DateTime dt = DateTime.Now;
            // Formatted with the format string under key 94773, the same key used for the second
            // timestamp in every layout.
            now = dt.ToString(StringTable.GetString(94773));

            // Despite its name, this holds the concatenated command text handed to
            // ExecuteNonQuery; the try and catch paths both write it.
            string json = string.Empty;
            try
            {
                // Branching tests only for the empty string: a null image is not equal to "" and
                // so counts as supplied, and EscapeSqlLiteral then returns null, which
                // string.Concat renders as nothing. The nesting covers all eight empty/non-empty
                // combinations, e.g. Image1 "", Image2 "a", Image3 "" reaches the Image2-only
                // branch.
                if (Image1 == "")
                {
                    if (Image2 == "")
                    {
                        if (Image3 == "")
                        {
                            // No image supplied: the layout has no image fragment, and Longitude
                            // follows key 1171003 rather than the 1171388 or 1171463 used in the
                            // image layouts.
                            string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile),
                                             StringTable.GetString(1171003), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                             StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                             StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                             StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                            // Order matters: each value sits directly after the fragment that
                            // precedes it, so keys and values must stay paired and in this
                            // sequence when a field is added or removed.
                            json = string.Concat(arr);

                            // getDataBase selects the database for DbName; the flag is true only
                            // when the returned count is above zero, so a command that affects no
                            // row yields false without throwing.
                            b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                        }
                        else
                        {
                            // Only Image3 supplied: it follows key 1171365, which appears only
                            // here; when Image3 comes after another image it follows 1171494
                            // instead.
                            string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171365), EscapeSqlLiteral(Image3),
                                             StringTable.GetString(1171388), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                             StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                             StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                             StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                            json = string.Concat(arr);
                            b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                        }
                    }
                    else if (Image3 == "")
                    {
                        // Only Image2 was supplied.
                        string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171417), EscapeSqlLiteral(Image2),
                                         StringTable.GetString(1171388), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                         StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                         StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                         StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                        // Image2 was placed after key 1171417, the key used for Image2 whenever
                        // Image1 is empty; when Image1 is present Image2 follows 1171519.
                        json = string.Concat(arr);
                        b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                    }
                    else
                    {
                        // Image2 and Image3 were supplied, and Image1 is empty.
                        string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171417), EscapeSqlLiteral(Image2), StringTable.GetString(1171494), EscapeSqlLiteral(Image3),
                                         StringTable.GetString(1171388), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                         StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                         StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                         StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                        // As in every layout where Image3 is the last image, Longitude followed
                        // key 1171388.
                        json = string.Concat(arr);
                        b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                    }
                }
                else if (Image2 == "")
                {
                    // Image1 present, Image2 empty; in the try path Image1 always follows key
                    // 1171440, whichever other images accompany it.
                    if (Image3 == "")
                    {
                        // Image1 alone: Longitude follows 1171463, the key used whenever Image1 is
                        // present and Image3 is empty.
                        string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171440), EscapeSqlLiteral(Image1),
                                         StringTable.GetString(1171463), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                         StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                         StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                         StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                        json = string.Concat(arr);
                        b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                    }
                    else
                    {
                        // Image1 and Image3 without Image2: Image3 follows 1171494 and Longitude
                        // follows 1171388, the same keys as when all three images are given.
                        string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171440), EscapeSqlLiteral(Image1), StringTable.GetString(1171494), EscapeSqlLiteral(Image3),
                                         StringTable.GetString(1171388), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                         StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                         StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                         StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                        json = string.Concat(arr);
                        b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                    }
                }
                else if (Image3 == "")
                {
                    // Image1 and Image2 without Image3: Image2 follows 1171519, and Longitude
                    // again follows 1171463.
                    string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171440), EscapeSqlLiteral(Image1), StringTable.GetString(1171519), EscapeSqlLiteral(Image2),
                                     StringTable.GetString(1171463), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                     StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                     StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                     StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                    json = string.Concat(arr);
                    b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                }
                else
                {
                    // All three images, in the order Image1, Image2, Image3, after keys 1171440,
                    // 1171519 and 1171494.
                    string[] arr = { StringTable.GetString(1170866), EscapeSqlLiteral(BtypeName), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(1170980), EscapeSqlLiteral(Person), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171440), EscapeSqlLiteral(Image1), StringTable.GetString(1171519), EscapeSqlLiteral(Image2), StringTable.GetString(1171494), EscapeSqlLiteral(Image3),
                                     StringTable.GetString(1171388), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                     StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                     StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171202), DateTime.Now.ToString(StringTable.GetString(94773)),
                                     StringTable.GetString(1171253), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                    // Each branch runs exactly one command; the branches differ only in the image
                    // fragments and the key before Longitude, while everything from Latitude to
                    // the closing key 16124 is identical.
                    json = string.Concat(arr);
                    b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
                }
            }
            catch
            {
                // Reached when anything in the try throws, including getDataBase or
                // ExecuteNonQuery. This layout starts with key 1171540 followed by Person, where
                // the try layouts start with BtypeName, and BtypeName does not appear at all. All
                // three images are included whether empty or not, Longitude follows key 22407, and
                // keys 1171673 and 1171746 replace 1171202 and 1171253 around the second timestamp
                // and priceType.
                string[] arr = { StringTable.GetString(1171540), EscapeSqlLiteral(Person), StringTable.GetString(1170961), EscapeSqlLiteral(phone), StringTable.GetString(387449), EscapeSqlLiteral(Mobile), StringTable.GetString(1171631), EscapeSqlLiteral(Image1), StringTable.GetString(1171519), EscapeSqlLiteral(Image2), StringTable.GetString(1171652), EscapeSqlLiteral(Image3),
                                 StringTable.GetString(22407), EscapeSqlLiteral(Longitude), StringTable.GetString(1171036), EscapeSqlLiteral(Latitude), StringTable.GetString(1171063), EscapeSqlLiteral(Distance),
                                 StringTable.GetString(1171088), EscapeSqlLiteral(LineID), StringTable.GetString(1171109), EscapeSqlLiteral(OldAddress), StringTable.GetString(1171140), EscapeSqlLiteral(NewAddress), StringTable.GetString(96868), EscapeSqlLiteral(ETypeID),
                                 StringTable.GetString(1171169), EscapeSqlLiteral(UpdateReason), StringTable.GetString(95242), now, StringTable.GetString(1171673), DateTime.Now.ToString(StringTable.GetString(94773)),
                                 StringTable.GetString(1171746), EscapeSqlLiteral(priceType), StringTable.GetString(1171328), EscapeSqlLiteral(BTypeID), StringTable.GetString(16124) };
                json = string.Concat(arr);
                // Nothing catches failures here, so an exception from this second command
                // propagates to the caller instead of producing false.
                b = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(json) > 0;
            }

            // True only when whichever command ran last reported a count greater than zero.
            return b;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted literal, e.g. it's becomes
        /// it''s; null passes through as null, which the concatenation then renders as nothing.
        /// Every other character, backslashes included, is left unchanged, and the timestamps are
        /// concatenated without passing through here.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
