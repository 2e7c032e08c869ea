/*
 * Checks that a JahisInfo record and everything nested under it are consistent, and returns a
 * (valid, message) pair that stops at the first failure found. Validate first checks the root: it
 * must be non-null, use a lite register type, have a row number that fits its edit state, a
 * resident row number, and an allocation. It then walks dispenses, doctor prescriptions, Rp
 * entries and medicines depth-first. Each collection must be non-empty, and each child's parent
 * row number must equal its parent's RowNo. The allocation and condition checks are handed to
 * their own Validate methods, and their failure messages are returned unchanged.
 */
namespace PrescribeCommon.Jahis.Lite.Models
{
    using PrescribeCommon.Jahis.Models;
    using System.Linq;

    public class JahisLiteValidater
    {
        /// <summary>
        /// The tuple element names differ from those of Validate, but tuples convert by position,
        /// so the first element is the validity flag and is always false here.
        /// </summary>
        private (bool failedOr, string message) CreateFailed(string message)
        {
            return (false, message);
        }

        public (bool valid, string message) Validate(JahisInfo ji)
        {
            if (ji == null)
            {
                return CreateFailed("JahisInfo is null");
            }

            if (ji.RegisterType.IsLiteVersion() == false)
            { 
                return CreateFailed("bad Register type");
            }


            // An Add record must carry row number 0, while Remove and Exist records need a nonzero
            // one. Invalid and any other value fail at once.
            switch (ji.EditState)
            {
                case ObjectEditState.Invalid:
                    return CreateFailed("ObjectEditState.Invalid");

                case ObjectEditState.Add:
                    if (ji.RowNo != 0)
                    {
                        return CreateFailed("bad ji row no");
                    }
                    break;

                case ObjectEditState.Remove:
                case ObjectEditState.Exist:
                    if (ji.RowNo == 0)
                    {
                        return CreateFailed("bad ji row no");
                    }
                    break;

                default:
                    return CreateFailed("ObjectEditState unknown");
            }





            if (ji.ResidentRowNo == 0)
            {
                return CreateFailed("resident row no zero");
            }


            if (ji.LiteAllocation == null)
            {
                return CreateFailed("allocation is null");
            }


            if (ji.LiteAllocation.ResidentRowNo == 0)
            {
                return CreateFailed("allocation residentRowNo is zero");
            }

            {
                var (valid, message) = ji.LiteAllocation.Validate();
                if (valid == false)
                {
                    return CreateFailed(message);
                }
            }


            // DateTime.MinValue, the default for an unassigned DateTime, is rejected here as a
            // missing registration date.
            if (ji.LiteAllocation.RegisteredDateTime == System.DateTime.MinValue)
            {
                return CreateFailed("registered date is min");
            }

            if (ji.JahisDispense.Any() == false)
            {
                return CreateFailed("empty di");
            }

            // The link checks chain from the root RowNo. For an Exist root with RowNo 5, every
            // dispense must carry JahisInfoRowNo 5. For an Add root, RowNo is 0 and every nested
            // RowNo must also be 0, so every parent link must be 0 as well.
            foreach (var di in ji.JahisDispense)
            {
                // In Add state, each nested row must also be new, so any nonzero RowNo below the
                // root is rejected.
                if (ji.EditState.IsAdd() && di.RowNo != 0)
                {
                    return CreateFailed("row no not zero");
                }

                if (di.JahisInfoRowNo != ji.RowNo)
                {
                    return CreateFailed("missmatch ji rowNo");
                }

                if (di.JahisDoctorsPrescription.Any() == false)
                {
                    return CreateFailed("empty dp");
                }

                foreach (var dp in di.JahisDoctorsPrescription)
                {
                    if (ji.EditState.IsAdd() && dp.RowNo != 0)
                    {
                        return CreateFailed("row no not zero");
                    }

                    if (dp.JahisDispensingRowNo != di.RowNo)
                    {
                        return CreateFailed("missmatch di rowNo");
                    }


                    if (dp.JahisRp.Any() == false)
                    {
                        return CreateFailed("empty rp");
                    }

                    foreach (var rp in dp.JahisRp)
                    {
                        if (ji.EditState.IsAdd() && rp.RowNo != 0)
                        {
                            return CreateFailed("row no not zero");
                        }

                        if (rp.JahisDoctorPrescriptionRowNo != dp.RowNo)
                        {
                            return CreateFailed("missmatch dp rowNo");
                        }

                        if (rp.JahisMedicine.Any() == false)
                        {
                            return CreateFailed("empty medicine");
                        }

                        if (rp.JahisLiteAllocation == null)
                        {
                            return CreateFailed("rp allocation is null");
                        }


                        if (ji.EditState.IsAdd() && rp.JahisLiteAllocation.RowNo != 0)
                        {
                            return CreateFailed("row no not zero");
                        }

                        // Every Rp allocation must point at the root allocation's RowNo rather
                        // than at its Rp. The root allocation's own RowNo is not checked against
                        // the edit state.
                        if (rp.JahisLiteAllocation.JahisLiteAllocationRowNo != ji.LiteAllocation.RowNo)
                        {
                            return CreateFailed("missmatch allocation rowno");
                        }

                        if (rp.JahisLiteAllocation.RegisteredDateTime == System.DateTime.MinValue)
                        {
                            return CreateFailed("rp registered date time is zero");
                        }

                        {
                            var (valid, message) = rp.JahisLiteAllocation.Condition.Validate();
                            if (valid == false)
                            {
                                return CreateFailed(message);
                            }
                        }

                        // Medicines are the deepest level, so only their row number and their link
                        // to the Rp are checked.
                        foreach (var m in rp.JahisMedicine)
                        {
                            if (ji.EditState.IsAdd() && m.RowNo != 0)
                            {
                                return CreateFailed("row no not zero");
                            }

                            if (m.JahisRpRowNo != rp.RowNo)
                            {
                                return CreateFailed("missmatch rp row no");
                            }

                        }


                    }
                }
            }
            // A success returns an empty message, so callers should test the flag rather than the
            // text.
            return (true, string.Empty);
        }
    }
}
