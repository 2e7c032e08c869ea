/*
 * Converts a section tree into a JahisParserModel, level by level: top-level patient records, then
 * dispense groups, doctor groups, Rp groups and medicine groups. Parse must run first because it
 * picks the record parser set from the version string and stores it in _parser, which every lower
 * level reads. Single records that may be absent are null-checked and left unset, and repeated
 * records become lists that are empty when the tree has none. Each level calls the next one down
 * and materializes its children with ToList.
 */
using Velnelin.Jahis.Parser.Std.Records;
using System.Collections.Generic;
using System.Linq;

namespace Velnelin.Jahis.Parser.Std.Parser
{
    internal class SectionParser
    {
        /// <summary>
        /// Set by Parse for each tree; the private helpers assume it is already set.
        /// </summary>
        private JahisRecordParser _parser;

        public JahisParserModel Parse(SectionTreeParser.SectionTree tree)
        {
            // The version is read twice: this string-only pass selects the parser set, and
            // ParseInternal then parses the full version record with that set.
            _parser = JahisRecordParser.Create(VersionRecordParser.ParseVersionStringOnly(tree.VersionRecord));

            var parsedModel = ParseInternal(tree);
            return parsedModel;
        }

        private JahisParserModel ParseInternal(SectionTreeParser.SectionTree tree)
        {
            var result = new JahisParserModel()
            {
                VersionRecord = this._parser.VersionRecordParser.Parse(tree.VersionRecord),
            };
            ParseTopLevel(tree.Section, ref result);

            return result;
        }

        private void ParseTopLevel(SectionTreeParser.TopLevelSection section, ref JahisParserModel model)
        {
            if (section.Record001 != null)
            {
                model.PatientInfo001 = _parser.PatientInfo001Parser.Parse(section.Record001.RawString);
            }
            // Repeated top-level records map one-to-one to parsed items in tree order, and an
            // empty collection yields an empty list.
            model.JahisPatientSpecialReport = section.Record002.Select(x => _parser.PatientSpecialReport002Parser.Parse(x.RawString)).ToList();
            model.JahisOtcMedicine = section.Record003.Select(x => _parser.OtcMedicine003Parser.Parse(x.RawString)).ToList();
            model.MemoList = section.Record004.Select(x => _parser.Memo004Parser.Parse(x.RawString)).ToList();
            model.FamilyPharmacistList = section.Record701.Select(x => _parser.FamilyPharmacist701Parser.Parse(x.RawString)).ToList();

            // PareDispenseLevel only builds a lazy Select, so this ToList is what actually parses
            // the dispense groups and everything beneath them.
            model.DispenseGroupList = PareDispenseLevel(section.Dispenses).ToList();
        }

        private IEnumerable<JahisParserModel.DispenseGroup> PareDispenseLevel(IEnumerable<SectionTreeParser.DispenseLevelSection> sections)
        {
            return sections.Select(s =>
            {
                var model = new JahisParserModel.DispenseGroup();
                // Each single dispense-level record is optional, and a missing one leaves its
                // property unassigned instead of throwing.
                if (s.Record005 != null)
                {
                    model.DispenseDate005 = _parser.DispenseDate005Parser.Parse(s.Record005.RawString);
                }
                if (s.Record011 != null)
                {
                    model.DispenseFacility011 = _parser.DispenseFacility011Parser.Parse(s.Record011.RawString);
                }
                if (s.Record015 != null)
                {
                    model.DispenseStaff015 = _parser.DispenseStaff015Parser.Parse(s.Record015.RawString);
                }
                if (s.Record051 != null)
                {
                    model.PrescribeFacility051 = _parser.PrescribeFacility051Parser.Parse(s.Record051.RawString);
                }
                model.Precautions401List = s.Record401.Select(x => _parser.Precautions401Parser.Parse(x.RawString)).ToList();
                model.AdvertisementInformation411List = s.Record411.Select(x => _parser.AdvertisementInformation411Parser.Parse(x.RawString)).ToList();
                model.LeftOverMedicine421List = s.Record421.Select(x => _parser.LeftOverMedicine421Parser.Parse(x.RawString)).ToList();
                model.Remarks501List = s.Record501.Select(x => _parser.Remarks501Parser.Parse(x.RawString)).ToList();
                model.EntryInfo601List = s.Record601.Select(x => _parser.EntryInfo601Parser.Parse(x.RawString)).ToList();

                model.DoctorsPrescriptionGroupList = ParseDoctor(s.Doctors).ToList();

                return model;
            });
        }

        private IEnumerable<JahisParserModel.DoctorsPrescriptionGroup> ParseDoctor(IEnumerable<SectionTreeParser.DoctorLevelSection> sections)
        {
            return sections.Select(s =>
            {
                var model = new JahisParserModel.DoctorsPrescriptionGroup();
                // Unlike the dispense-level records, 055 is read without a null check, so each
                // doctor section must carry one.
                model.PrescribeDoctor055 = _parser.PrescribeDoctor055Parser.Parse(s.Record055.RawString);
                model.RpGroupList = ParseRp(s.Usages).ToList();
                return model;
            });
        }

        private IEnumerable<JahisParserModel.RpGroup> ParseRp(IEnumerable<SectionTreeParser.UsageLevelSection> sections)
        {
            return sections.Select(s =>
            {
                // RpNo comes from the Rp that JahisRpLine already parsed out of the 301 line's
                // second field, not from the parsed dosage record.
                var model = new JahisParserModel.RpGroup() { RpNo = s.Usage301.Rp };
                model.Usage301 = _parser.Dosage301Parser.Parse(s.Usage301.Line.RawString);
                // Supplementary and precaution lines are also JahisRpLine wrappers, so their raw
                // text is reached through Line.
                model.DosageSupplementary311List = s.Record311.Select(x => _parser.DosageSupplementary311Parser.Parse(x.Line.RawString)).ToList();
                model.PrescriptionPrecautions391List = s.Record391.Select(x => _parser.PrescriptionPrecautions391Parser.Parse(x.Line.RawString)).ToList();

                model.MedicineGroupList = ParseMedicine(s.Drugs).ToList();

                return model;
            });
        }

        private IEnumerable<JahisParserModel.MedicineGroup> ParseMedicine(IEnumerable<SectionTreeParser.DrugLevelSection> sections)
        {
            return sections.Select(s =>
            {
                var model = new JahisParserModel.MedicineGroup();
                // Record201 is read without a check, so every drug section needs one; 281 and 291
                // may be empty lists.
                model.Medicine201 = _parser.Medicine201Parser.Parse(s.Record201.Line.RawString);
                model.MedicineSupplementary281List = s.Record281.Select(x => _parser.MedicineSupplementary281Parser.Parse(x.Line.RawString)).ToList();
                model.MedicinePrecautions291List = s.Record291.Select(x => _parser.MedicinePrecautions291Parser.Parse(x.Line.RawString)).ToList();
                return model;
            });
        }
    }
}
