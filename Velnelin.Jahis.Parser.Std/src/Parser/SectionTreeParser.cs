/*
 * Turns the text lines of a JAHIS medication record into a tree of sections. The first line is
 * kept as the version record, and the other records are grouped into a top level, dispenses,
 * prescribing doctors, usages and drugs. Parse drives the descent. Each level filters the lines
 * down to the record numbers it may hold, cuts them into groups that start with that level's
 * leading record, and hands each group to the level below. The splitting helpers are lazy
 * iterators over a queue, so their FormatExceptions appear only when a caller materializes the
 * groups with ToArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velnelin.Jahis.Parser.Std.Records;

namespace Velnelin.Jahis.Parser.Std.Parser
{
	internal class SectionTreeParser
	{
		private static readonly int[] HeaderRecordNoes = { 1, 2, 3, 4 };
		/// <summary>
		/// Covers everything from the dispense date down to the drugs, because the doctor, usage
		/// and drug levels are cut out of each dispense chunk; 701 and 911 stay outside and are
		/// read at the top level.
		/// </summary>
		private static readonly int[] DispenseRecordNoes = { 5, 11, 15, 51, 55, 201, 281, 291, 301, 311, 391, 401, 411, 421, 501, 601 };
		private static readonly int[] FooterRecordNoes = { 701, 911 };
		/// <summary>
		/// Each set is a subset of the one above it: doctor, then usage, then drug. The dispense
		/// footer numbers are left out, so they never reach a doctor or usage group.
		/// </summary>
		private static readonly int[] DoctorRecordNoes = { 55, 201, 281, 291, 301, 311, 391 };
		private static readonly int[] UsageRecordNoes = { 201, 281, 291, 301, 311, 391 };
		private static readonly int[] DrugRecordNoes = { 201, 281, 291 };
		/// <summary>
		/// These are read from the whole dispense chunk rather than from the queue that feeds the
		/// doctors.
		/// </summary>
		private static readonly int[] DispenseFooterRecordNoes = { 401, 411, 421, 501, 601 };

		public class SectionTree
		{
			public string VersionRecord { get; set; }
			public TopLevelSection Section { get; set; }
		}
		public class TopLevelSection
		{
			public JahisLine Record001 { get; set; }
			public JahisLine[] Record002 { get; set; }
			public JahisLine[] Record003 { get; set; }
			public JahisLine[] Record004 { get; set; }
			public DispenseLevelSection[] Dispenses { get; set; }
			public JahisLine[] Record701 { get; set; }
		}

		public class DispenseLevelSection
		{
			public JahisLine Record005 { get; set; }
			public JahisLine Record011 { get; set; }
			public JahisLine Record015 { get; set; }
			public JahisLine Record051 { get; set; }
			public DoctorLevelSection[] Doctors { get; set; }
			public JahisLine[] Record401 { get; set; }
			public JahisLine[] Record411 { get; set; }
			public JahisLine[] Record421 { get; set; }
			public JahisLine[] Record501 { get; set; }
			public JahisLine[] Record601 { get; set; }
		}
		/// <summary>
		/// Groups one 055 line with its usages; when a dispense has no 055 of its own,
		/// ParseDispense supplies a generated one.
		/// </summary>
		public class DoctorLevelSection
		{
			public bool IsVirtual { get; set; }
			public JahisLine Record055 { get; set; }
			public UsageLevelSection[] Usages { get; set; }

			/// <summary>
			/// An empty Usages array passes, since All is true on an empty sequence.
			/// </summary>
			public bool ValidateUsageRpNo()
			{
				return Usages.All(x => x.ValidateRpNo());
			}
		}
		/// <summary>
		/// A usage group holds the drug lines that come before its 301 line, plus the 311 and 391
		/// lines that follow it.
		/// </summary>
		public class UsageLevelSection
		{
			public JahisRpLine Usage301 { get; set; }
			public DrugLevelSection[] Drugs { get; set; }
			public JahisRpLine[] Record311 { get; set; }
			public JahisRpLine[] Record391 { get; set; }

			/// <summary>
			/// Every drug, 311 and 391 line must carry the Rp of the single 301 line; for example,
			/// a 301 with Rp 2 and a 281 with Rp 3 fails.
			/// </summary>
			public bool ValidateRpNo()
			{
				return Drugs.All(x => x.ValidateRpNo(Usage301.Rp))
						&& Record311.All(x => x.Rp == Usage301.Rp)
						&& Record391.All(x => x.Rp == Usage301.Rp);
			}
		}
		public class DrugLevelSection
		{
			public JahisRpLine Record201 { get; set; }
			public JahisRpLine[] Record281 { get; set; }
			public JahisRpLine[] Record291 { get; set; }

			/// <summary>
			/// rpNo comes from the enclosing usage's 301 line.
			/// </summary>
			public bool ValidateRpNo(int rpNo)
			{
				return Record201.Rp == rpNo
						&& Record281.All(x => x.Rp == rpNo)
						&& Record291.All(x => x.Rp == rpNo);
			}
		}



		/// <summary>
		/// The version line must be the first element of source; the rest of the tree is built from
		/// JahisLine.Create over all lines.
		/// </summary>
		public SectionTree Parse(IEnumerable<string> source)
		{
			var lines = source.ToArray();
			var tree = new SectionTree
			{
				VersionRecord = ParseVersionRecord(lines)
			};
			var jahisLines = JahisLine.Create(lines);
			tree.Section = ParseTopLevelSection(jahisLines);

			return tree;
		}

		private string ParseVersionRecord(IEnumerable<string> source)
		{
			// First on an empty sequence throws InvalidOperationException, and the filter turns it
			// into a FormatException. A NullReferenceException from this block is mapped the same
			// way.
			try
			{
				var line = source.First();
				if (!ParserHelper.IsJahisQr(line))
				{
					var errorMessage = JahisRecordParserHelper.FormatErrorMessage("JAHISバージョンが検出できません。");
					throw new FormatException(errorMessage);
				}

				return line;
			}
			catch (Exception ex) when (ex is NullReferenceException || ex is InvalidOperationException)
			{
				var errorMessage = JahisRecordParserHelper.FormatErrorMessage("JAHISバージョン行が取得できませんでした。");
				throw new FormatException(errorMessage);
			}
		}

		private TopLevelSection ParseTopLevelSection(IEnumerable<JahisLine> source)
		{
			var jahis = source.ToArray();
			var section = new TopLevelSection();
			// Header lines are matched wherever they appear. 001 is stored only when it is the
			// first header line, otherwise Record001 stays null. 002 to 004 are collected from any
			// position.
			var headerNoes = jahis.Where(x => HeaderRecordNoes.Contains(x.RecordNo)).ToArray();
			if (headerNoes.Any() && headerNoes.First().EqualCode(PatientInfo001Parser.RecordNo))
			{
				section.Record001 = headerNoes.First();
			}
			section.Record002 = headerNoes.Where(x => x.EqualCode(PatientSpecialReport002Parser.RecordNo)).ToArray();
			section.Record003 = headerNoes.Where(x => x.EqualCode(OtcMedicine003Parser.RecordNo)).ToArray();
			section.Record004 = headerNoes.Where(x => x.EqualCode(Memo004Parser.RecordNo)).ToArray();

			var dispenseRecordNoes = jahis.Where(x => DispenseRecordNoes.Contains(x.RecordNo)).ToArray();

			section.Dispenses = ParseManyDispense(dispenseRecordNoes);


			// 911 passes this filter but is not stored in any field.
			var footerRecordNoes = jahis.Where(x => FooterRecordNoes.Contains(x.RecordNo)).ToArray();

			section.Record701 = footerRecordNoes.Where(x => x.EqualCode(FamilyPharmacist701Parser.RecordNo)).ToArray();

			return section;
		}
		private DispenseLevelSection[] ParseManyDispense(IEnumerable<JahisLine> dispenseSections)
		{
			var queues = DequeueDispenseRecord(dispenseSections);

			return queues.Select(ParseDispense).ToArray();
		}
		private IEnumerable<JahisLine[]> DequeueDispenseRecord(IEnumerable<JahisLine> source)
		{
			return SplitJahisLine(source, DispenseDate005Parser.RecordNo);
		}
		/// <summary>
		/// The split guarantees the chunk starts with 005. 011 must come directly after it; with a
		/// one-line chunk, the second Dequeue throws InvalidOperationException. 015 and 051 are
		/// optional and are taken only in that order.
		/// </summary>
		private DispenseLevelSection ParseDispense(IEnumerable<JahisLine> dispense)
		{
			var record = dispense.ToArray();

			var queue = new Queue<JahisLine>(record);
			var section = new DispenseLevelSection();
			section.Record005 = CompareRecordNoOrThrow(queue.Dequeue(), DispenseDate005Parser.RecordNo, "5:調剤情報不検出");
			section.Record011 = CompareRecordNoOrThrow(queue.Dequeue(), DispenseFacility011Parser.RecordNo, "11:不検出");

			if (queue.Any() && queue.Peek().EqualCode(DispenseStaff015Parser.RecordNo))
			{
				section.Record015 = queue.Dequeue();
			}
			if (queue.Any() && queue.Peek().EqualCode(PrescribeFacility051Parser.RecordNo))
			{
				section.Record051 = queue.Dequeue();
			}

			// If lines remain and the next one is not 055, a placeholder 055 is put in front,
			// because ParseManyDoctors requires each group to start with 055. If nothing remains,
			// Doctors ends up empty.
			if (queue.Any() && !queue.Peek().EqualCode(PrescribeDoctor055Parser.RecordNo))
			{
				var prescribeDoctor = new JahisLine { RecordNo = PrescribeDoctor055Parser.RecordNo, RawString = "55,,,8" };
				queue = new Queue<JahisLine>(new[] { prescribeDoctor }.Concat(queue));
			}

			var doctors = queue.Where(x => DoctorRecordNoes.Contains(x.RecordNo));
			section.Doctors = ParseManyDoctors(doctors);
			var footerRecordNoes = record.Where(x => DispenseFooterRecordNoes.Contains(x.RecordNo)).ToArray();
			section.Record401 = footerRecordNoes.Where(x => x.EqualCode(Precautions401Parser.RecordNo)).ToArray();
			section.Record411 = footerRecordNoes.Where(x => x.EqualCode(AdvertisementInformation411Parser.RecordNo)).ToArray();
			section.Record421 = footerRecordNoes.Where(x => x.EqualCode(LeftOverMedicine421Parser.RecordNo)).ToArray();
			section.Record501 = footerRecordNoes.Where(x => x.EqualCode(Remarks501Parser.RecordNo)).ToArray();
			section.Record601 = footerRecordNoes.Where(x => x.EqualCode(EntryInfo601Parser.RecordNo)).ToArray();

			return section;
		}
		private DoctorLevelSection[] ParseManyDoctors(IEnumerable<JahisLine> source)
		{
			var queues = SplitJahisLine(source, PrescribeDoctor055Parser.RecordNo);

			return queues.Select(ParseDoctor).ToArray();
		}

		private DoctorLevelSection ParseDoctor(IEnumerable<JahisLine> source)
		{
			var record = source.ToArray();
			var queue = new Queue<JahisLine>(record);
			// The split makes this the 055 line; the check guards direct calls.
			var record055 = queue.Dequeue();
			var section = new DoctorLevelSection
			{
				Record055 = CompareRecordNoOrThrow(record055, PrescribeDoctor055Parser.RecordNo, "55:医師情報検出不可")
			};
			// record still contains the 055 line; ParseManyUsages drops it through the usage
			// filter.
			section.Usages = ParseManyUsages(record);
			if (!section.ValidateUsageRpNo())
			{
				throw new FormatException("RP番号不正。1用法内に複数RP番号が存在します。");
			}
			return section;
		}
		private UsageLevelSection[] ParseManyUsages(IEnumerable<JahisLine> source)
		{
			var jahisLines = source.Where(x => UsageRecordNoes.Contains(x.RecordNo));
			var tasks = SplitUsage(jahisLines);

			return tasks.Select(ParseUsage).ToArray();
		}

		/// <summary>
		/// Each pass of the outer loop drains one usage from the shared queue through the local
		/// iterator, until the queue is empty.
		/// </summary>
		private IEnumerable<JahisRpLine[]> SplitUsage(IEnumerable<JahisLine> usages)
		{
			var queue = new Queue<JahisRpLine>(usages.Select(x => new JahisRpLine(x)));
			while (queue.Any())
			{
				yield return DequeueUsage().ToArray();
			}

			IEnumerable<JahisRpLine> DequeueUsage()
			{
				if (!queue.Any())
				{
					yield break;
				}
				// Seeds the tracker with the first record's own number, so a group that opens with
				// 201 does not break on its first line.
				var nextRecordNo = queue.Peek().Line.RecordNo;
				while (queue.Any())
				{
					// A drug record that follows any 3xx record opens the next usage; integer
					// division maps 301 to 399 onto 3. For example, 201, 281, 301, 311, 201, 301
					// gives [201, 281, 301, 311] and [201, 301].
					if (queue.Peek().Line.EqualCode(Medicine201Parser.RecordNo)
							&& nextRecordNo / 100 == 3)
					{
						break;
					}
					var record = queue.Dequeue();
					nextRecordNo = record.Line.RecordNo;
					yield return record;
				}
			}
		}
		private UsageLevelSection ParseUsage(IEnumerable<JahisRpLine> source)
		{
			var record = source.ToArray();
			var usageSection = new UsageLevelSection
			{
				Usage301 = record.Single(x => x.Line.EqualCode(301)),
				Record311 = record.Where(x => x.Line.EqualCode(311)).ToArray(),
				Record391 = record.Where(x => x.Line.EqualCode(PrescriptionPrecautions391Parser.RecordNo)).ToArray()
			};
			usageSection.Drugs = ParseManyDrugs(record);
			return usageSection;
		}
		private DrugLevelSection[] ParseManyDrugs(IEnumerable<JahisRpLine> source)
		{
			// Only drug lines pass. Splitting at 201 throws FormatException if the first
			// drug-level line of the usage is 281 or 291.
			var drug = source.Where(x => DrugRecordNoes.Contains(x.Line.RecordNo));
			var tasks = SplitJahisLine(drug, Medicine201Parser.RecordNo);

			return tasks.Select(ParseDrug).ToArray();
		}



		private DrugLevelSection ParseDrug(IEnumerable<JahisRpLine> source)
		{
			var record = source.ToArray();
			var drugSection = new DrugLevelSection
			{
				Record201 = record.Single(x => x.Line.EqualCode(Medicine201Parser.RecordNo)),
				Record281 = record.Where(x => x.Line.EqualCode(MedicineSupplementary281Parser.RecordNo)).ToArray(),
				Record291 = record.Where(x => x.Line.EqualCode(MedicinePrecautions291Parser.RecordNo)).ToArray()
			};
			return drugSection;
		}

		/// <summary>
		/// Returns the line so a caller can check and assign in one expression.
		/// </summary>
		private JahisLine CompareRecordNoOrThrow(JahisLine line, int recordNo, string message)
		{
			if (line.RecordNo != recordNo)
			{
				throw new FormatException(message);
			}
			return line;
		}
		/// <summary>
		/// Cuts source into groups that each start at splitRecordNo and run up to the next such
		/// record; splitting 201, 281, 201, 291 at 201 gives [201, 281] and [201, 291]. A first
		/// line with any other number throws FormatException.
		/// </summary>
		private IEnumerable<JahisRpLine[]> SplitJahisLine(IEnumerable<JahisRpLine> source, int splitRecordNo)
		{
			var queue = new Queue<JahisRpLine>(source);

			while (queue.Any())
			{
				var record = queue.Dequeue();
				CompareRecordNoOrThrow(record.Line, splitRecordNo, $"レコードNo[{splitRecordNo}]が存在しません。");
				var next = new List<JahisRpLine> { record };
				while (queue.Any() && queue.Peek().Line.RecordNo != splitRecordNo)
				{
					next.Add(queue.Dequeue());
				}

				yield return next.ToArray();
			}
		}
		/// <summary>
		/// Same splitting for plain JahisLine values, used for the dispense and doctor groups.
		/// </summary>
		private IEnumerable<JahisLine[]> SplitJahisLine(IEnumerable<JahisLine> source, int splitRecordNo)
		{
			var queue = new Queue<JahisLine>(source);

			while (queue.Any())
			{
				var record = queue.Dequeue();
				CompareRecordNoOrThrow(record, splitRecordNo, $"レコードNo[{splitRecordNo}]が存在しません。");
				var next = new List<JahisLine> { record };
				while (queue.Any() && queue.Peek().RecordNo != splitRecordNo)
				{
					next.Add(queue.Dequeue());
				}

				yield return next.ToArray();
			}
		}
	}
}
