/*
 * Checks the message codec without a network. One test decodes and re-encodes every sample text
 * attached to a Message subclass and compares the result with a fixed list of known exceptions.
 * The other tests decode fixed texts under strict checking, round-trip an extension request with a
 * sequence digit and checksum, and cover rejected texts. The last test checks MyEncoder for ANSEL
 * and GB2312.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.SIPV2.Messages;
using ZALRIZA.Library.Circulation.SIPV2.Transport;

namespace ZALRIZA.Library.Circulation.SIPV2.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// The samples that cannot come back unchanged, with the reason.
        /// </summary>
        private static readonly Dictionary<string, string> NotRoundTripped = new Dictionary<string, string>
        {
            { "CheckOut default", "another layout" },
            { "CheckOut populated", "another layout" },
            { "CheckIn default", "another layout" },
            { "CheckIn populated", "another layout" },
            { "BlockPatron default", "another layout" },
            { "BlockPatron populated", "another layout" },
            { "PatronInformationResponse default", "counts of spaces" },
            { "CheckOutResponse populated", "a word in a decimal tag (BVfeeAmount)" },
            { "ItemInformationResponse populated", "a word in a decimal tag (BVfeeAmount)" },
            { "PatronStatusResponse populated", "a word in a decimal tag (BVfeeAmount)" },
            { "RenewResponse populated", "a word in a decimal tag (BVfeeAmount)" },
            { "EndPatronSession default", "an optional tag sent empty" },
            { "PatronEnable default", "a delimiter after the fixed part" },
            { "PatronEnable populated", "a delimiter after the fixed part" },
            { "FeeDeposit default", "tag order" },
            { "FeeDeposit populated", "tag order" },
            { "FeeDepositResponse default", "tag order" },
            { "FeeDepositResponse populated", "tag order" },
        };

        [Fact]
        public void EverySampleDecodesAndEncodesUnchanged()
        {
            List<string> changed = new List<string>();
            int roundTripped = 0;
            // Takes every Message subclass in the library's assembly, so a new message type with
            // sample attributes is tested without being listed anywhere.
            foreach (Type type in typeof(Message).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Message))))
            {
                TestCaseDefaultAttribute defaultCase = type.GetCustomAttribute<TestCaseDefaultAttribute>();
                TestCasePopulatedAttribute populatedCase = type.GetCustomAttribute<TestCasePopulatedAttribute>();
                Tuple<string, string>[] samples =
                {
                    Tuple.Create(type.Name + " default", defaultCase == null ? "" : defaultCase.Text),
                    Tuple.Create(type.Name + " populated", populatedCase == null ? "" : populatedCase.Text),
                };
                // Missing or empty sample texts and texts holding < are skipped.
                foreach (Tuple<string, string> sample in samples.Where(s => s.Item2.Length > 0 && !s.Item2.Contains("<")))
                {
                    string encoded;
                    try
                    {
                        // Decodes with no expected sequence and no strict checking. The comparison
                        // below expects Encode(null) to add only the carriage return.
                        encoded = Message.Decode(sample.Item2, null, false).Encode(null);
                    }
                    catch (Exception e)
                    {
                        // A sample that throws counts as changed instead of failing the test at
                        // once.
                        encoded = e.GetType().Name;
                    }
                    if (encoded == sample.Item2 + "\r")
                    {
                        roundTripped++;
                    }
                    else
                    {
                        changed.Add(sample.Item1);
                    }
                }
            }
            Assert.Equal(NotRoundTripped.Keys.OrderBy(k => k), changed.OrderBy(k => k));
            // Keeps the list check from passing when the loop finds few samples.
            Assert.True(roundTripped > 40, roundTripped + " samples round-tripped");
        }

        [Fact]
        public void FeeDepositSamplesDecodeUnderStrictChecking()
        {
            // Sequence '0' matches the sample's AY0, so strict decoding accepts it. The date
            // 20120607    130115 gives 7 June 2012 13:01:15, and JD30 gives 30.
            FeeDeposit deposit = (FeeDeposit)Message.Decode("5920120607    130115|AOMS|XTMS001|JD30|AA350010008144|AY0AZF1AA", '0', true);
            Assert.Equal(new DateTime(2012, 6, 7, 13, 1, 15), deposit.TransactionDate);
            Assert.Equal("MS", deposit.InstitutionId);
            Assert.Equal("MS001", deposit.PatronType);
            Assert.Equal(30m, deposit.RegisterFeeTotal);
            Assert.Equal("350010008144", deposit.PatronIdentifier);

            // This text carries AY1, so it is decoded with '1'.
            deposit = (FeeDeposit)Message.Decode("5920120606    193911|AOMS|XTMS001|JD30|AA350010008144|AY1AZF19D", '1', true);
            Assert.Equal(new DateTime(2012, 6, 6, 19, 39, 11), deposit.TransactionDate);

            // The text has no AY or AZ, and strict decoding with no expected sequence still
            // accepts it.
            FeeDepositResponse response = (FeeDepositResponse)Message.Decode("60120120606    193852AO|AA350010008144|JK201206061938520150279|", null, true);
            Assert.Equal(OK.Yes, response.Ok);
            Assert.Equal("201206061938520150279", response.FinanceSerialNumber);
        }

        [Fact]
        public void ExtensionRequestRoundTripsWithErrorDetection()
        {
            PatronOperate request = new PatronOperate
            {
                TransactionDate = new DateTime(2026, 12, 14, 9, 30, 0),
                InstitutionId = "MS",
                PatronIdentifier = "350010008144",
                PersonalName = "Li Lei",
                FeeAmount = 12.5m,
                PatronSex = Sex.Female,
                OperationType = OperationType.Update,
            };
            // Encoding with sequence '7' gives code 81, then the 18-character date, and ends with
            // the carriage return.
            string text = request.Encode('7');
            Assert.StartsWith("8120261214    093000", text);
            Assert.EndsWith("\r", text);

            PatronOperate decoded = (PatronOperate)Message.Decode(text, '7', true);
            Assert.Equal(request.TransactionDate, decoded.TransactionDate);
            Assert.Equal("MS", decoded.InstitutionId);
            Assert.Equal("350010008144", decoded.PatronIdentifier);
            Assert.Equal("Li Lei", decoded.PersonalName);
            Assert.Equal(12.5m, decoded.FeeAmount);
            Assert.Equal(Sex.Female, decoded.PatronSex);
            Assert.Equal(OperationType.Update, decoded.OperationType);
            // Remarks was never set, so it decodes as null rather than as an empty string.
            Assert.Null(decoded.Remarks);

            // Changing one letter keeps AY7 but breaks the checksum.
            Assert.Throws<MessageNotUnderstood>(() => Message.Decode(text.Replace("Li Lei", "Li Lej"), '7', true));
            // The unchanged text fails here only because '8' differs from AY7.
            Assert.Throws<MessageNotUnderstood>(() => Message.Decode(text, '8', true));
            // Without strict checking, neither the sequence nor the checksum is checked, so the
            // altered name is read.
            Assert.Equal("Li Lej", ((PatronOperate)Message.Decode(text.Replace("Li Lei", "Li Lej"), '8', false)).PersonalName);
            // 4X is not a known message code.
            Assert.Throws<MessageNotUnderstood>(() => Message.Decode("4X19700101    010000AAx|", null, false));
            // Only the code and the date are given, which is too short for the fixed part.
            Assert.Throws<MessageNotUnderstood>(() => Message.Decode("8120261214", null, false));
        }

        [Fact]
        public void MyEncoderCarriesAnselAndGb2312()
        {
            // é is dropped rather than replaced, and the six ASCII letters pass through unchanged.
            Assert.Equal(Encoding.ASCII.GetBytes("abcdef"), MyEncoder.GetBytes("ANSEL", "abc\u00e9def"));

            byte[] bytes = MyEncoder.GetBytes("GB2312", "读者证号");
            // Four characters give 8 bytes, two per character, and they decode back unchanged.
            Assert.Equal(8, bytes.Length);
            Assert.Equal("读者证号", MyEncoder.GetString("GB2312", bytes, 0, bytes.Length));
        }
    }
}
