using System;
using Xunit;

public class CounterflowCombiCalcWrapperTests
{
    private readonly ICounterflowCombiCalcWrapper wrapper = new CounterflowCombiCalcWrapperClass();

    [Fact]
    public void IvedimoDuomenys_StaysBehindTheLicence()
    {
        Assert.Throws<NullReferenceException>(() => wrapper.IvedimoDuomenys(
            3000, -20, 90, 3000, 22, 40, 1000, false, "", false, false, 0, 200, 1));
    }

    [Fact]
    public void IvedimoDuomenysSlop_ReturnsTheSilencersFigures()
    {
        // 3 baffles of 100 mm in 600x600, 1 m long: 100 mm airways, 3000 m³/h.
        string[] slots = wrapper.IvedimoDuomenysSlop(3000, 600, 600, 1000, 100, 3, 80, 82, 85, 88, 86, 84, 80, 76);

        Assert.Equal(33, slots.Length);
        Assert.Equal("STS 600x600-1000 3x100", slots[0]);
        AssertSlot(4.6296, slots[2]);   // channel velocity
        AssertSlot(2.3148, slots[3]);   // face velocity
        AssertSlot(8.6806, slots[4]);   // pressure drop
        AssertSlot(90.9195, slots[6]);  // LwA1 total
        AssertSlot(71.3535, slots[7]);  // LwA2 total
        AssertSlot(19.5660, slots[8]);  // attenuation total
        AssertSlot(85, slots[11]);      // 250 Hz: Lw1, Lw2, attenuation
        AssertSlot(76.2536, slots[19]);
        AssertSlot(8.7464, slots[27]);
        AssertSlot(84, slots[14]);      // 2 kHz, where the absorption is full
        AssertSlot(54, slots[22]);
        AssertSlot(30, slots[30]);
    }

    private static void AssertSlot(double expected, string slot) => Assert.Equal(expected, double.Parse(slot), 3);
}
