/*
 * Checks JahisParser and JahisSplitQrReader against two prescription texts with the same content,
 * one in format version 2 and one in format version 7. Each test builds its input by splitting or
 * editing these constants with string replacements, parses it, and walks the model: dispense
 * groups hold the doctor groups, doctor groups hold the Rp groups, and Rp groups hold the
 * medicines. Version 7 text also serves for blank fields, for split pages and for malformed lines,
 * each asserting either model values or the FormatException message.
 */
using System;
using System.Linq;
using Velnelin.Jahis.Parser.Std;
using Velnelin.Jahis.Parser.Std.Enums;
using Xunit;

namespace Tests
{
    /// <summary>JAHIS prescription QR text turned into one prescription by JahisParser and JahisSplitQrReader.</summary>
    public class JahisParserTests
    {
        // Format version 2: no output type on the header, no author code on the records.
        private const string Tc02 =
            "JAHISTC02\r\n" +
            "1,山田太郎,1,19500101,100-0001,東京都千代田区,03-0000-0000,,A,60\r\n" +
            "5,20240401\r\n" +
            "11,さくら薬局,13,4,1234567,100-0002,東京都港区,03-1111-1111\r\n" +
            "55,佐藤医師,内科\r\n" +
            "201,1,アムロジピン錠5mg,1,錠,4,2171022F1022\r\n" +
            "301,1,1日1回朝食後,14,日分,1,1,\r\n" +
            "201,2,ロキソプロフェン錠60mg,3,錠,4,1149019F1560\r\n" +
            "301,2,1日3回毎食後,7,日分,1,1,\r\n" +
            "401,飲み忘れに注意\r\n" +
            "501,残薬なし\r\n";

        // Format version 7: output type on the header, author code (1 = medical) on every record.
        private const string Tc07 =
            "JAHISTC07,1\r\n" +
            "1,山田太郎,1,19500101,100-0001,東京都千代田区,03-0000-0000,,A,60,ヤマダタロウ\r\n" +
            "5,20240401,1\r\n" +
            "11,さくら薬局,13,4,1234567,100-0002,東京都港区,03-1111-1111,1\r\n" +
            "55,佐藤医師,内科,1\r\n" +
            "201,1,アムロジピン錠5mg,1,錠,4,2171022F1022,1\r\n" +
            "301,1,1日1回朝食後,14,日分,1,1,,1\r\n" +
            "201,2,ロキソプロフェン錠60mg,3,錠,4,1149019F1560,1\r\n" +
            "301,2,1日3回毎食後,7,日分,1,1,,1\r\n" +
            "401,飲み忘れに注意,1\r\n" +
            "501,残薬なし,1\r\n";

        /// <summary>
        /// Both texts must give the same model; only the medicine's author code differs, because
        /// version 2 records have no author field to read.
        /// </summary>
        [Theory]
        [InlineData(Tc02, JahisVersion.JahisTc02, RecordAuthor.Invalid)]
        [InlineData(Tc07, JahisVersion.JahisTc07, RecordAuthor.Medical)]
        public void Parse_ReadsOnePrescription(string qr, JahisVersion version, RecordAuthor author)
        {
            var model = new JahisParser().Parse(qr);

            Assert.Equal(version, model.VersionRecord.JahisVersion);
            Assert.Equal("山田太郎", model.PatientInfo001.FullName);
            Assert.Equal(new DateTime(1950, 1, 1), model.PatientInfo001.Birthday.Value.Date);
            // Each text has one 5 record, so there is exactly one dispense group.
            var dispense = Assert.Single(model.DispenseGroupList);
            Assert.Equal(new DateTime(2024, 4, 1), dispense.DispenseDate005.DispenseDate.Value.Date);
            Assert.Equal("さくら薬局", dispense.DispenseFacility011.FacilityName);
            Assert.Equal("飲み忘れに注意", Assert.Single(dispense.Precautions401List).Precaution);
            Assert.Equal("残薬なし", Assert.Single(dispense.Remarks501List).Remark);
            var doctor = Assert.Single(dispense.DoctorsPrescriptionGroupList);
            Assert.Equal("佐藤医師", doctor.PrescribeDoctor055.FullName);
            // The two 201/301 pairs form two Rp groups, numbered 1 and 2 in text order.
            Assert.Equal(new[] { 1, 2 }, doctor.RpGroupList.Select(x => x.RpNo));
            // Index 1 is Rp 2, whose 201 line has dosage 3 and whose 301 line has quantity 7.
            var rp2 = doctor.RpGroupList[1];
            Assert.Equal("1日3回毎食後", rp2.Usage301.Name);
            Assert.Equal(7, rp2.Usage301.DispensingQuantity);
            var medicine = Assert.Single(rp2.MedicineGroupList).Medicine201;
            Assert.Equal("ロキソプロフェン錠60mg", medicine.MedicineName);
            Assert.Equal(3m, medicine.Dosage);
            Assert.Equal(author, medicine.AuthorCode);
        }

        [Fact]
        public void Parse_EmptyOptionalFields_ReadAsDefaults()
        {
            // Each replacement empties the trailing author field of one version 7 record (005,
            // 055, Rp 2's 201 and 301, 501). The last one also adds a 411 line with empty fields
            // after the 501, which the parse below must accept.
            var qr = Tc07.Replace("5,20240401,1", "5,20240401,")
                .Replace("55,佐藤医師,内科,1", "55,佐藤医師,内科,")
                .Replace("4,1149019F1560,1", "4,1149019F1560,")
                .Replace("301,2,1日3回毎食後,7,日分,1,1,,1", "301,2,1日3回毎食後,7,日分,1,1,,")
                .Replace("501,残薬なし,1", "501,残薬なし,\r\n411,お知らせ,,");

            var model = new JahisParser().Parse(qr);

            var dispense = Assert.Single(model.DispenseGroupList);
            Assert.Equal(RecordAuthor.Invalid, dispense.DispenseDate005.AuthorCode);
            Assert.Equal(RecordAuthor.Invalid, Assert.Single(dispense.Remarks501List).AuthorCode);
            var doctor = Assert.Single(dispense.DoctorsPrescriptionGroupList);
            Assert.Equal(RecordAuthor.Invalid, doctor.PrescribeDoctor055.AuthorCode);
            Assert.Equal(RecordAuthor.Invalid, doctor.RpGroupList[1].MedicineGroupList[0].Medicine201.AuthorCode);
            Assert.Equal(RecordAuthor.Invalid, doctor.RpGroupList[1].Usage301.AuthorCode);

            // A version 2 medicine with no dosage and no code type reads 0 for both.
            var tc02 = new JahisParser().Parse(Tc02.Replace("ロキソプロフェン錠60mg,3,錠,4,", "ロキソプロフェン錠60mg,,錠,,"));
            // The replacement above empties the dosage field and the field after the unit, which
            // hold 3 and 4 in Tc02.
            var medicine = tc02.DispenseGroupList[0].DoctorsPrescriptionGroupList[0].RpGroupList[1].MedicineGroupList[0].Medicine201;
            Assert.Equal((0m, (MedicineCodeType)0), (medicine.Dosage, medicine.MedicineCodeType));
        }

        [Fact]
        public void SplitQr_JoinedInPageOrder_ParsesAsOnePrescription()
        {
            // Page 1 is the header, a 911 line and Tc07's next six lines (records 1, 5, 11, 55 and
            // Rp 1's 201 and 301). Page 2 carries the rest: Rp 2, 401, 501 and the empty piece
            // after the final line break.
            var page1 = "JAHISTC07,1\r\n911,123,2,1\r\n" + string.Join("\r\n", Tc07.Split(new[] { "\r\n" }, StringSplitOptions.None).Skip(1).Take(6));
            // Both 911 lines share their first two fields and differ only in the last one.
            var page2 = "JAHISTC07,1\r\n911,123,2,2\r\n" + string.Join("\r\n", Tc07.Split(new[] { "\r\n" }, StringSplitOptions.None).Skip(7));
            var reader = new JahisSplitQrReader();

            Assert.True(JahisSplitQrReader.IsSplitQr(page2));
            // Page 2 comes first, so Append returns false and JoinQr throws until page 1 has
            // arrived.
            Assert.False(reader.Append(page2));
            Assert.Throws<InvalidOperationException>(() => reader.JoinQr());
            // The set is complete once page 1 arrives; JoinQr then gives the records in page
            // order, whatever order Append saw them in.
            Assert.True(reader.Append(page1));
            var model = new JahisParser().Parse(reader.JoinQr());

            var doctor = Assert.Single(Assert.Single(model.DispenseGroupList).DoctorsPrescriptionGroupList);
            Assert.Equal(new[] { "アムロジピン錠5mg", "ロキソプロフェン錠60mg" },
                doctor.RpGroupList.SelectMany(x => x.MedicineGroupList).Select(x => x.Medicine201.MedicineName));
            Assert.Equal("残薬なし", Assert.Single(model.DispenseGroupList[0].Remarks501List).Remark);
            // A 911 line with a non-numeric field is refused with ArgumentException, not
            // FormatException.
            Assert.Throws<ArgumentException>(() => reader.Append("JAHISTC07,1\r\n911,12a,2,1\r\n"));
        }

        /// <summary>
        /// The rows drop 005's author field, give a 301 an Rp number with no 201, corrupt the
        /// header, and leave a bare 201 record.
        /// </summary>
        [Theory]
        [InlineData("5,20240401,1", "5,20240401", "5:調剤等年月日")]
        [InlineData("301,2,1日3回毎食後,7,日分,1,1,,1", "301,3,1日3回毎食後,7,日分,1,1,,1", "RP番号不正")]
        [InlineData("JAHISTC07,1", "JAHIS07,1", "JAHISバージョン")]
        [InlineData("201,2,ロキソプロフェン錠60mg,3,錠,4,1149019F1560,1", "201", "対応外のエラー")]
        public void Parse_MalformedLine_ThrowsFormatException(string validLine, string malformedLine, string messagePart)
        {
            var qr = Tc07.Replace(validLine, malformedLine);

            var ex = Assert.Throws<FormatException>(() => new JahisParser().Parse(qr));

            Assert.Contains(messagePart, ex.Message);
        }
    }
}
