/*
 * Tests the DalleVia_Interface controller library through ControlDevice against a simulated board
 * on loopback. Each test calls Open from ControllerTest, acts through one of dev's parts (motor,
 * line and arc moves, line scale, lamps, compensation tables, laser, lens, parameters and locks),
 * and checks dev's values or the state the board records. Positions, flags and events change after
 * a command returns, so results are awaited with Until and a time limit. Some tests change board
 * fields before Open, or dispose the board to check how the library behaves when no answer comes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalleVia_Interface.CLR;
using Xunit;

// 003 + 014 DalleVia_Interface through ControlDevice.Instance, as 004 calls it, against the controller
// stand-in (stubs/controller) on a free loopback port: the shipped settings file pointed at it, Open, the
// job, Close.
[Collection("ControlDevice")]
public class DalleViaInterfaceTests : ControllerTest
{
    [Fact]
    public void OpenReadsVersionAndParametersAndCloseEndsTheLink()
    {
        Open();
        Assert.True(dev.ControlTypeVerInfo.IsReay);
        Assert.Equal('2', dev.ControlTypeVerInfo.ControllerType);
        Assert.Equal(1.0, dev.ControlTypeVerInfo.ControllerVer);
        Assert.Equal(CommunicationProtocol.Ethernet, dev.Protocol);
        Assert.True(MachinePar.Instance.par.IsEnable);
        Assert.Equal(2, MachinePar.Instance.par.xyz_linescale_resolution_index);
        // The motor pulse is compared to three decimal places.
        Assert.Equal(18330.0, MachinePar.Instance.par.z_motor_pulse, 3);
        dev.Close();
        // Close clears the ready flag at once; the board stops streaming within a second.
        Assert.False(dev.ControlTypeVerInfo.IsReay);
        Assert.True(Until(() => !board.Streaming, 1000));
    }

    [Fact]
    public void AxisMovesUntilStoppedAndChecksFollowTheSwitches()
    {
        Open();
        IMotor m = dev.g_Motor;
        m.Motor_Axis_AMove(0, 1, 50000, 100000);
        // Check_Done returns 0 while an axis is moving and 1 when it has stopped.
        Assert.True(Until(() => dev.real_data[0] > 0.1 && m.Motor_Axis_Check_Done(0) == 0, 3000));
        Assert.Equal(0, m.Motor_All_Check_Done());
        m.Motor_All_Stop();
        Assert.True(Until(() => m.Motor_Axis_Check_Done(0) == 1, 2000));
        double stopped = dev.real_data[0];
        // After the stop, X must not move in the next 100 ms.
        Thread.Sleep(100);
        Assert.Equal(stopped, dev.real_data[0]);
        // Jog down to the travel limit: the negative limit switch.
        board.MinCount[1] = -2000;
        m.Motor_Axis_VMove(1, -1, 100000);
        Assert.True(Until(() => m.Motor_Axis_Check_Limit(1) == -1, 3000));
        Assert.Equal(0, m.Motor_Axis_Check_Limit(0));
        m.Motor_Axis_AMove(2, 1, 50000, 100000);
        Assert.True(Until(() => m.Motor_Axis_Check_Done(2) == 0, 2000));
        // Decel_Stop also brings a single axis to a stop.
        m.Motor_Axis_Decel_Stop(2, 100000);
        Assert.True(Until(() => m.Motor_Axis_Check_Done(2) == 1, 2000));
    }

    [Fact]
    public void LineMoveReachesItsTarget()
    {
        Open();
        dev.g_MotorLine.G01_Closed_Cycle(1.0, -2.0, 0.5, false);
        // The move has to end exactly on (1, -2, 0.5), to within 1e-9.
        Assert.True(Until(() => Math.Abs(dev.real_data[1] + 2.0) < 1e-9 && dev.g_Motor.Motor_All_Check_Done() == 1, 5000));
        Assert.Equal(1.0, dev.real_data[0], 9);
        Assert.Equal(0.5, dev.real_data[2], 9);
    }

    [Fact]
    public void ArcMoveWorksOutItsCircleAndEndsOnTheEndPoint()
    {
        Open();
        IMotorCircle c = dev.g_MotorCircle;
        // From (0,0,0) through (1,1) to (2,0) clockwise in XY: centre (1,0), radius 1, half a turn.
        Assert.True(c.G02(false, 0, false, 1, 1, 0, 2, 0, 0));
        Assert.Equal(1.0, c.Ox, 9);
        Assert.Equal(0.0, c.Oy, 9);
        Assert.Equal(1.0, c.R, 9);
        // OA is the swept angle in degrees: 180 for the half turn.
        Assert.Equal(180.0, c.OA, 9);
        Assert.True(Until(() => Math.Abs(dev.real_data[0] - 2.0) < 1e-9 && dev.g_Motor.Motor_All_Check_Done() == 1, 5000));
        // Three points on one line make no arc and nothing is sent.
        Assert.False(c.G02(false, 0, false, 3, 0, 0, 4, 0, 0));
        // I, J, K are offsets from the end point: the same arc back from (2,0) through (1,-1) to (0,0).
        Assert.True(c.G02_IJK(false, 0, false, 1, -1, 0, -1, 1, 0));
        // The return arc has the same centre and sweeps the same half turn.
        Assert.Equal(1.0, c.Ox, 9);
        Assert.Equal(180.0, c.OA, 9);
    }

    [Fact]
    public void ReferenceSearchSetsTheFlagsThatUpdateRefFlagReads()
    {
        // Set before Open so that the parameters read on opening include it.
        board.Par[12] = 0x06;   // X an incremental scale: its search sets its library bit
        Open();
        // X is first moved off zero so that the reset to 0.0 after the reference search can be
        // seen.
        dev.g_MotorLine.G01_Closed_Cycle(0.3, 0, 0, false);
        Assert.True(Until(() => dev.real_data[0] > 0.29, 3000));
        dev.g_LineScale.find_x_ref();
        // UpdateRefFlag returns true when the board answers; bit 0 of RefFlag is X's found flag.
        Assert.True(Until(() => dev.g_LineScale.UpdateRefFlag() && (dev.RefFlag & 1) == 1, 5000));
        Assert.Equal(0.0, dev.real_data[0]);
        Assert.Equal(1u, dev.RefLibFlag & 1);
        // The compensation library's UpdateRefFlag gets an answer as well.
        Assert.True(dev.g_CmpLib.UpdateRefFlag());
        // A board that does not answer leaves the flags as they were.
        board.Dispose();
        Assert.False(dev.g_LineScale.UpdateRefFlag());
        // X's found bit is still set after the failed read.
        Assert.Equal(1u, dev.RefFlag & 1);
    }

    [Fact]
    public void EnabledProbeRaisesProbeTriggerWithTheLatchedPosition()
    {
        Open();
        int triggers = 0;
        // Counted with Interlocked, since the event may be raised off the test thread.
        Action onTrigger = () => Interlocked.Increment(ref triggers);
        dev.ProbeTrigger += onTrigger;
        try
        {
            dev.g_MotorLine.G01_Closed_Cycle(0.25, 0.5, 0, false);
            Assert.True(Until(() => dev.g_Motor.Motor_All_Check_Done() == 1 && dev.real_data[1] > 0.49, 3000));
            board.TriggerProbe();
            Thread.Sleep(200);
            Assert.Equal(0, triggers);      // not enabled: the probe stays quiet
            dev.g_LineScale.EnabledProbe(true);
            Assert.True(board.ProbeEnabled);
            board.TriggerProbe();
            Assert.True(Until(() => triggers == 1, 2000));
            // probe_data holds the position latched when the probe fired: (0.25, 0.5), where the
            // move ended.
            Assert.Equal(0.25, dev.probe_data[0], 9);
            Assert.Equal(0.5, dev.probe_data[1], 9);
        }
        finally
        {
            dev.ProbeTrigger -= onTrigger;
        }
    }

    [Fact]
    public void LampsReachTheBoardClampedWithTheirOnFlag()
    {
        Open();
        ILamp lamp = dev.g_Lamp;
        // The same arrays sent twice keep their levels.
        bool[] on = { true, true, true, true, true, true };
        int[] rings = { 500, 400, 300, 200, 100, 50 };
        for (int i = 0; i < 2; i++)
        {
            lamp.SetAllRing(on, rings);
            lamp.SetInsideAllRing(on, rings);
            lamp.SetAllRingEx(on, rings, on, rings, on, rings, on);
        }
        lamp.SetUp(true, 500);
        lamp.SetDown(false, 2000);
        lamp.SetInsideRegion(2, true, 2000);
        lamp.Coaxial_LightSetAll(true, true, 300, -5);
        lamp.Set_All_LightEx(new[] { false, true, false, false, true, true }, new[] { 1, 2, 3, 4, 5, 6 }, 2);
        // Bit 0x8000 is the on flag and the low bits the level; a level of -5 is clamped to 0, so
        // the coaxial down light reads 0x8000 alone.
        Assert.True(Until(() => board.CoaxialDownLight == 0x8000, 1000));
        Assert.Equal(0x8000 | 500, board.UpLight);
        Assert.Equal(0x8000 | 5, board.DownLight);      // Set_All_LightEx set it last
        // A level of 2000 given with the on flag is clamped to 1023.
        Assert.Equal(0x8000 | 1023, board.Lamp['3']);
        Assert.Equal(0x8000 | 300, board.CoaxialLight);
        Assert.Equal(0x8000 | 2, board.Lamp['F']);     // road 1
        Assert.Equal(1, board.Lamp['E']);             // off, level kept
        Assert.Equal(0x8000 | 6, board.LaserLight);
        // Three of the ring lamps hold the 500 sent from the ring arrays.
        Assert.Equal(new[] { 0x8000 | 500, 0x8000 | 500, 0x8000 | 500 }, new[] { board.Lamp['D'], board.Lamp['<'], board.Lamp['='] });
    }

    [Fact]
    public void LaserValueFollowsTheZMove()
    {
        Open();
        ILaserCompensation laser = dev.g_LaserCompensation;
        dev.g_MotorLine.G01_Closed_Cycle(0, 0, 1.5, false);
        // The laser value follows Z to 1.5; the message shows the last value read if the wait
        // fails.
        Assert.True(Until(() => Math.Abs(laser.LaserValue - 1.5) < 1e-9 && dev.g_Motor.Motor_All_Check_Done() == 1, 5000), laser.LaserValue.ToString());
        Assert.False(laser.IsOver);
        // Beyond the laser's range (5 units) it reads its end and says so.
        dev.g_MotorLine.G01_Closed_Cycle(0, 0, -6, false);
        Assert.True(Until(() => laser.IsOver && dev.g_Motor.Motor_All_Check_Done() == 1, 5000));
        // The reading stops at the range end, -5.
        Assert.Equal(-5.0, laser.LaserValue, 9);
    }

    [Fact]
    public void CompensationTableIsSetAndReadBack()
    {
        Open();
        ICmpLib cmp = dev.g_CmpLib;
        cmp.SetNoLineCmpPoint(0, 5, 0.0123);
        cmp.SetRefPoint(1, 2, 1, -0.5);
        cmp.SetNoLineStep(2, 7);
        cmp.SetErrorSwitch(0, 3, 1);
        double v;
        int step, state;
        Assert.True(cmp.GetNoLineCmpPoint(0, 5, out v));
        Assert.Equal(0.0123, v, 9);
        Assert.True(cmp.GetRefPoint(1, 2, 1, out v));
        Assert.Equal(-0.5, v, 9);
        Assert.True(cmp.GetRefPoint(1, 2, 0, out v));
        Assert.Equal(0.0, v);                           // the other direction holds nothing
        Assert.True(cmp.GetNoLineStep(2, out step));
        Assert.Equal(7, step);
        Assert.True(cmp.GetErrorSwitch(0, 3, out state));
        Assert.Equal(1, state);
        // After the clear, the read still succeeds and returns 0.
        cmp.ClearNoLineCmpPoint(0);
        Assert.True(cmp.GetNoLineCmpPoint(0, 5, out v));
        Assert.Equal(0.0, v);
        board.Dispose();
        // With the board gone, the read fails and sets step to 0.
        Assert.False(cmp.GetNoLineStep(2, out step));
        Assert.Equal(0, step);
    }

    [Fact]
    public void LaserCompensationDataReachesTheBoard()
    {
        Open();
        ILaserCompensation laser = dev.g_LaserCompensation;
        laser.StartCmpData();
        laser.SetCmpData(3, 1.5, -0.25);
        laser.EndCmpData();
        laser.FilterValue = 300;
        // A filter value above 255 is clamped to 255.
        Assert.Equal(255, laser.FilterValue);
        Assert.True(Until(() => board.LaserCmp.ContainsKey(3), 1000));
        // Values reach the board as integers scaled by 10000: 1.5 becomes 15000 and -0.25 becomes
        // -2500.
        Assert.Equal(new[] { 15000, -2500 }, board.LaserCmp[3]);
    }

    [Fact]
    public void LensParametersRoundTripAndTheLensGoesToItsPosition()
    {
        Open();
        ILensMotor lens = dev.g_LensMotor;
        lens.AccessParPcb(true);
        // After reading from the board, LensRange equals the board's lens axis travel,
        // MaxCount[3].
        Assert.Equal(board.MaxCount[3], lens.LensRange);
        lens.RefPos = 120;
        lens.IsLenAutoStep = true;
        lens.AccessParPcb(false);
        // Cleared locally so that the second read must bring 120 and the auto-step flag back from
        // the board.
        lens.RefPos = 0;
        lens.IsLenAutoStep = false;
        lens.AccessParPcb(true);
        Assert.Equal(120, lens.RefPos);
        Assert.True(lens.IsLenAutoStep);
        lens.Go(5000);
        // Two stages: first short of the target, then onto it.
        Assert.True(Until(() => dev.real_data[3] == 5000 && dev.g_MotorLine.Motor_i_Check_Done() == 1, 8000));
        lens.Ref();
        Assert.True(Until(() => dev.real_data[3] == 0, 5000));
    }

    [Fact]
    public void ParametersGoToTheIniFileAndToTheController()
    {
        Open();
        // A unique temporary ini file, deleted in the finally block.
        string file = Path.Combine(Path.GetTempPath(), "dallevia_par_" + Guid.NewGuid().ToString("N") + ".ini");
        try
        {
            ControlerPar par = new ControlerPar { x_LineScaleExit = true, z_abs_flag = true, x_screw_pitch = 5.0, xy_go_speed = 123456, go_stop_time = 0.25, xyz_linescale_resolution_index = 9 };
            dev.AccessParameters(false, file, par);
            // Saving clamps the index to 5 and writes the clamped value back into the object
            // passed in.
            Assert.Equal(5, par.xyz_linescale_resolution_index);     // saving clamps it
            ControlerPar read = new ControlerPar();
            dev.AccessParameters(true, file, read);
            Assert.True(read.x_LineScaleExit);
            Assert.False(read.y_LineScaleExit);
            Assert.True(read.z_abs_flag);
            Assert.Equal(1, read.z_ref_dir);
            Assert.Equal(5.0, read.x_screw_pitch);
            Assert.Equal(123456, read.xy_go_speed);
            Assert.Equal(0.25, read.go_stop_time);

            ControlerPar onBoard = new ControlerPar { xyz_linescale_resolution_index = 1, i_encoder_resolution_index = 2, x_go_error = 7, xyz_go_acc = 12345, x_MotorExist = true };
            dev.AccessParameters(false, onBoard);
            ControlerPar back = new ControlerPar();
            dev.AccessParameters(true, back);
            Assert.Equal(1, back.xyz_linescale_resolution_index);
            Assert.Equal(2, back.i_encoder_resolution_index);
            Assert.Equal(7, back.x_go_error);
            // On the board path the acceleration comes back rounded down to hundreds: 12345
            // becomes 12300.
            Assert.Equal(12300, back.xyz_go_acc);
            Assert.True(back.x_MotorExist);
            Assert.False(back.y_MotorExist);
        }
        finally
        {
            File.Delete(file);
            // The machine's own parameters are written back so that later tests find the board as
            // Open left it.
            dev.AccessParameters(false, MachinePar.Instance.par);
        }
    }

    [Fact]
    public void UnlockKeysAreRefusedAndThePutTimeLockIsReported()
    {
        Open();
        Assert.False(dev.IsPutLock);
        bool ok;
        // An arbitrary key is refused.
        dev.UnlockKey(1, 100, 0xDEADBEEF, out ok);
        Assert.False(ok);
        uint no, model, size, card, key;
        // The unlock code reports the board's machine number and its current challenge as the key.
        dev.g_LineScale.GetProbeUnlockCode(out no, out model, out size, out card, out key);
        Assert.Equal(board.MachineNo, no);
        Assert.Equal(board.LockChallenge, key);
        bool exist, open;
        dev.g_LineScale.GetLockProbeState(out exist, out open);
        Assert.True(exist);
        Assert.False(open);
        // Giving back the challenge itself is refused too, and the probe stays locked.
        dev.g_LineScale.UnLockProbe(key, out ok);
        Assert.False(ok);
        dev.g_LineScale.GetLockProbeState(out exist, out open);
        Assert.False(open);

        int locked = 0, warned = 0;
        Action onLock = () => Interlocked.Increment(ref locked);
        Action onWarn = () => Interlocked.Increment(ref warned);
        dev.LockDone += onLock;
        dev.LockWarningDone += onWarn;
        try
        {
            // Time left: a warning, shown only with the early lock prompt on.
            MachinePar.Instance.IsEarlyLockPrompt = false;
            // With three units of time left and the early prompt off, no warning is raised; dev
            // only records the lock and the time left.
            board.PutTimeLock(3);
            Assert.True(Until(() => dev.IsPutLock && dev.TotalTimeLock == 3, 2000));
            MachinePar.Instance.IsEarlyLockPrompt = true;
            // With the prompt on, two units left raises LockWarningDone once and no lock.
            board.PutTimeLock(2);
            Assert.True(Until(() => warned == 1, 2000));
            Assert.Equal(0, locked);
            // At zero, LockDone is raised and UnLockKey holds the board's challenge.
            board.PutTimeLock(0);
            Assert.True(Until(() => locked == 1, 2000));
            Assert.True(dev.IsPutLock);
            Assert.Equal(board.LockChallenge, dev.UnLockKey);
        }
        finally
        {
            dev.LockDone -= onLock;
            dev.LockWarningDone -= onWarn;
            // The prompt flag is reset so that later tests start with it off.
            MachinePar.Instance.IsEarlyLockPrompt = false;
        }
    }
}
