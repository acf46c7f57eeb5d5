/*
 * Checks that Sample raises PropertyChanged for Name and Remove only when a set changes the value.
 */
using System.Collections.Generic;
using WpfApplication1;
using Xunit;

namespace WpfApplication1.Tests
{
    public class SampleTests
    {
        [Fact]
        public void NameAndRemoveNotifyOnlyOnARealChange()
        {
            Sample sample = new Sample();
            List<string> changed = new List<string>();
            sample.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Each property is set twice to the same value, so the repeated set must not notify.
            sample.Name = "AAA";
            sample.Name = "AAA";
            sample.Remove = true;
            sample.Remove = true;

            // Exactly one notification per property is expected, in the order they were set.
            Assert.Equal(new[] { "Name", "Remove" }, changed);
            Assert.Equal("AAA", sample.Name);
            Assert.True(sample.Remove);
        }
    }
}
