/*
 * Each fact starts the client's tool scene in a process of its own through Client, waits for its
 * first model to idle, then clicks, types and sends keys, checking the stage lines that `show`
 * prints. WaitFor repeats `show` until the text appears and is still there a moment later. Click
 * and Type leave LastShow set to the show taken right after their command, so a test can check it
 * without waiting again. Disposing each client quits the process and deletes its data folder.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>The second start, the CharacterTool scene (`example.dll tool`): its panel's buttons and inputs, read from the tool's stage in `show`.</summary>
    public class ToolTests
    {
        /// <summary>The tool started, its panel open over the first model of the resource table and the target monster.</summary>
        static Client Tool()
        {
            var client = new Client("tool-" + Guid.NewGuid().ToString("N"), tool: true);
            // The first start loads its tables, so this wait gets 90 seconds instead of the
            // default 60.
            client.WaitFor("CharRoot/UNIT_1000: battleidle_01", 90);
            return client;
        }

        [Fact]
        public void ClassSwitchAndModelButtonsMakeTheClassModels()
        {
            using (var client = Tool())
            {
                // No new show is taken: this reads the settled show that Tool's WaitFor left.
                Assert.Contains("CharRoot/TARGET", client.LastShow);
                client.Click("CharacterToolPanel/CharChangeBtn");
                // Each press moves to the next class, and the third press comes back to the
                // 6001000 model, so the switch goes round in a cycle of three.
                Assert.Contains("CharChangeBtn/name: 궁수", client.WaitFor("CharRoot/UNIT_6002000"));
                client.Click("CreateModelBtnGroup/Btn8");
                client.WaitFor("CharRoot/UNIT_6002102");
                client.Click("CharacterToolPanel/CharChangeBtn");
                Assert.Contains("CharChangeBtn/name: 마법사", client.WaitFor("CharRoot/UNIT_6003000"));
                client.Click("CharacterToolPanel/CharChangeBtn");
                Assert.Contains("CharChangeBtn/name: 검사", client.WaitFor("CharRoot/UNIT_6001000"));
                client.Click("CreateModelBtnGroup/Btn12");
                client.WaitFor("CharRoot/UNIT_6001203");
                // Btn13 names the same model as Btn12: the tool keeps it and says so
                client.Click("CreateModelBtnGroup/Btn13");
                Assert.Contains("CharRoot/UNIT_6001203", client.WaitFor("infoLabel: 같은 캐릭터 입니다"));
            }
        }

        [Fact]
        public void AnimationButtonsPlayTheirClips()
        {
            using (var client = Tool())
            {
                // a character's attack buttons play the combo's first attack
                client.Click("AniBtnGroup/6");
                // Click returns once its command is no longer refused, and LastShow is then the
                // show taken just after it, with the clip already playing.
                Assert.Contains("CharRoot/UNIT_1000: attack_01", client.LastShow);
                client.Click("AniBtnGroup/16");
                Assert.Contains("CharRoot/UNIT_1000: die_01", client.LastShow);
                client.Click("CharacterToolPanel/ModeBtn");
                // The mode button swaps the stage from the character to the monster, which starts
                // idle.
                client.WaitFor("CharRoot/ENEMY_3001001: battleidle_01");
                // a monster's play the button's own
                client.Click("MonsterAnimationBtnGroup/5");
                Assert.Contains("CharRoot/ENEMY_3001001: attack_02", client.LastShow);
            }
        }

        [Fact]
        public void MonsterModeStepsThroughTheMonstersAndTakesATypedId()
        {
            using (var client = Tool())
            {
                client.Click("CharacterToolPanel/ModeBtn");
                Assert.Contains("InputMonsterId/label: 3001001", client.WaitFor("CharRoot/ENEMY_3001001"));
                // The assertion checks that no character model stays on the stage beside the
                // monster in monster mode.
                Assert.DoesNotContain("UNIT_", client.LastShow);
                client.Click("CreateMonsterGroup/NextBtn");
                Assert.Contains("InputMonsterId/label: 8000001", client.WaitFor("CharRoot/ENEMY_8000001"));
                // Prev after Next returns to the first monster, as the label and stage both show.
                client.Click("CreateMonsterGroup/PrevBtn");
                Assert.Contains("InputMonsterId/label: 3001001", client.WaitFor("CharRoot/ENEMY_3001001"));
                client.Type("CreateMonsterGroup/InputMonsterId", "8000003");
                client.WaitFor("CharRoot/ENEMY_8000003");
                // an id no monster has loads the one selected again
                client.Type("CreateMonsterGroup/InputMonsterId", "77");
                Assert.Contains("CharRoot/ENEMY_8000003", client.WaitFor("infoLabel: 같은 캐릭터 입니다"));
                client.Click("CharacterToolPanel/ModeBtn");
                // Going back to character mode drops the monster and starts again on the 6001000
                // model.
                Assert.DoesNotContain("ENEMY_8000003", client.WaitFor("CharRoot/UNIT_6001000"));
            }
        }

        [Fact]
        public void ScaleInputAndRotationKeysMoveTheStage()
        {
            using (var client = Tool())
            {
                client.Type("CharacterToolPanel/InputCharScale", "2.5");
                client.WaitFor("CharRoot: scale 2.5, turned 0");
                client.Send("key D");
                // Starting from turned 0, D gives 359 and A then gives 0 and 1, so each key press
                // turns one degree and the angle wraps at 360.
                client.WaitFor("CharRoot: scale 2.5, turned 359");
                client.Send("key A");
                client.WaitFor("CharRoot: scale 2.5, turned 0");
                client.Send("key A");
                client.WaitFor("CharRoot: scale 2.5, turned 1");
                // a new model starts at scale 1
                client.Click("CreateModelBtnGroup/Btn2");
                // A new model resets the scale to 1 but keeps the turn of 1.
                client.WaitFor("CharRoot: scale 1, turned 1");
            }
        }
    }
}
