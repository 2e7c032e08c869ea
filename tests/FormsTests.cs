using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every Form and UserControl of Common, DosingChecker and Prescribe builds its layout (InitializeComponent), the
    /// pictures and settings of its .resx read as the types its Designer code casts them to.
    /// </summary>
    public class FormsTests
    {
        [Fact]
        public void EveryFormAndUserControl_BuildsItsLayout()
        {
            var failures = new List<string>();
            var assemblies = new[] { typeof(Common.BaseClass).Assembly, typeof(DosingChecker.DosingCheckerMain).Assembly, typeof(Prescribe.JahisLite.View.Register.JahisLiteRegisterForm).Assembly };
            var types = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && (typeof(Form).IsAssignableFrom(t) || typeof(UserControl).IsAssignableFrom(t)))
                .ToArray();
            foreach (var type in types)
            {
                try
                {
                    Build(type);
                }
                catch (Exception ex)
                {
                    var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    failures.Add($"{type.FullName}: {inner.GetType().Name} {inner.Message}");
                }
            }

            Assert.True(types.Length > 100, $"only {types.Length} types found");
            Assert.Empty(failures);
        }

        [Fact]
        public void ADialogClosedWhileItsProgressLockDisablesIt_Closes()
        {
            using (var dialog = new ClosingWhileLockedDialog())
            using (var timeout = new Timer { Interval = 10000 })
            {
                timeout.Tick += (s, e) => dialog.Dispose();
                timeout.Start();
                dialog.ShowDialog();
                Assert.True(dialog.ClosedByItself);
            }
        }

        /// <summary>A dialog whose first load fails while the lock is on: it closes before unlocking.</summary>
        private sealed class ClosingWhileLockedDialog : Common.BaseClass
        {
            public bool ClosedByItself { get; private set; }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                VisibleToProgressLock();
                Close();
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                ClosedByItself = !IsDisposed;
                base.OnFormClosed(e);
            }
        }

        /// <summary>
        /// The parameterless constructor where there is one; else the nearest base constructor
        /// without parameters on an empty object, then the type's own InitializeComponent, so a
        /// constructor's other arguments are not needed.
        /// </summary>
        private static void Build(Type type)
        {
            if (type.GetConstructor(Type.EmptyTypes) != null)
            {
                ((IDisposable)Activator.CreateInstance(type)).Dispose();
                return;
            }

            const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var control = FormatterServices.GetUninitializedObject(type);
            var baseType = type.BaseType;
            while (baseType.GetConstructor(Instance, null, Type.EmptyTypes, null) == null)
            {
                baseType = baseType.BaseType;
            }
            baseType.GetConstructor(Instance, null, Type.EmptyTypes, null).Invoke(control, null);
            type.GetMethod("InitializeComponent", Instance | BindingFlags.DeclaredOnly)?.Invoke(control, null);
        }
    }
}
