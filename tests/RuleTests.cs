/*
 * Drives the game scene through Play, which feeds typed keys and frames, and checks each slot rule
 * by the error shown and the slots' text afterwards. Each test loads a fresh scene, so none
 * depends on another's state.
 */
using TMPro;
using UnityEngine;
using Xunit;

// The slot rules and word checks that the bridges rest on.
public class RuleTests
{
    [Fact]
    public void ARedSlotRefusesAConsonant()
    {
        Play.StartGame();
        // The c is kept while the b is refused, so the slots hold only the c.
        Play.Type("cb");
        Play.AssertError("Red letters must be vowels");
        Assert.Equal("__c", Play.Slots("Bridge"));
    }

    [Fact]
    public void APrefilledSlotComesBeforeTheTypedLetterWhichMeetsItsOwnSlotsRuleAndABlueSlotMustMatchItsPartner()
    {
        Play.StartGame();
        Play.Cross("cat");
        Play.Type("\n");
        Assert.Equal("t___", Play.Slots("West"));
        Play.Type("x");
        Play.AssertError("Red letters must be vowels");
        Assert.Equal("t___", Play.Slots("West"));
        Play.Type("e");
        Assert.Equal("te__", Play.Slots("West"));
        // The s is kept, then the x fails against its blue partner, leaving "tes_".
        Play.Type("sx");
        Play.AssertError("Blue Letters Must Match");
        Assert.Equal("tes_", Play.Slots("West"));
        Play.Type("t");
        Assert.Equal("test", Play.Slots("West"));
    }

    [Fact]
    public void TheEastBridgeWantsItsPasswordAndKeepsItsLockedLetter()
    {
        Play.StartGame();
        Play.Cross("cat");
        Play.Type("\t\n");
        Play.Type("game");
        Play.AssertError("Not the word you need");
        // Four backspaces clear the refused "game" before "gate" is typed.
        Play.Type("\b\b\b\b");
        Play.Cross("gate");
        Play.Type("\n");
        Play.Cross("that");
        // Back at East after crossing two more words, only its locked g remains.
        Play.Type("\t\n");
        Assert.Equal("g___", Play.Slots("East"));
    }

    [Fact]
    public void RestrictedSlotsTakeTheirColour()
    {
        Play.Load(1);
        // Both the text and its sprite must carry the colour, checked right after loading without
        // waiting for the opening.
        foreach ((string slot, Color colour) in new[] { ("Bridge 2", Color.red), ("West 4", Color.blue), ("East 1", Color.yellow) })
        {
            Assert.Equal(colour, Play.Find(slot).GetComponent<TMP_Text>().color);
            Assert.Equal(colour, Play.Find(slot).GetComponent<SpriteRenderer>().color);
        }
    }
}
