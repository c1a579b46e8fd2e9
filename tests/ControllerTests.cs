/*
 * Tests the controller with a mocked client and worker. Each job runs inside the mocked
 * Worker.Start on the controller's background thread, and the test waits for it to finish.
 */
using System.ComponentModel;
using System.Threading;
using System;
using Moq;
using Xunit;

namespace Background
{
    public class ControllerTests
    {
        private readonly Mock<IClient> Client = new Mock<IClient>();
        private Controller Controller;

        private void Start(Action<IController> Job)
        {
            var Done = new ManualResetEventSlim();
            var Worker = new Mock<IWorker>();
            // The controller is reused, so a second Start in one test keeps the same instance and
            // its state.
            Controller = Controller ?? new Controller(Client.Object);
            Worker.Setup(w => w.Start()).Callback(() =>
            {
                Job(Controller);
                Done.Set();
            });
            Controller.Start(Worker.Object);
            // The test fails if the job has not finished within five seconds.
            Assert.True(Done.Wait(5000));
            Worker.Verify(w => w.Initialize(Controller));
        }

        [Fact]
        public void ReportsFromTheWorkersThreadReachTheClientThroughInvoke()
        {
            var Test = Thread.CurrentThread;
            var Window = Client.As<ISynchronizeInvoke>();
            // Only calls off the test thread need marshaling. The mocked Invoke then runs the
            // delegate directly.
            Window.Setup(w => w.InvokeRequired).Returns(() => Thread.CurrentThread != Test);
            Window.Setup(w => w.Invoke(It.IsAny<Delegate>(), null)).Returns<Delegate, object[]>((d, a) => d.DynamicInvoke()).Verifiable();
            Start(c =>
            {
                c.Display("a");
                c.SetPercent(50);
                c.设置总完成量("1/2");
            });
            Window.Verify();
            Client.Verify(c => c.Display("a"));
            Assert.Equal(50, Controller.Percent);
            Assert.Equal("1/2", Controller.总完成量);
            // Stays true because the job ended without calling Completed or Failed.
            Assert.True(Controller.Running);
        }

        [Fact]
        public void CancelAndFailureEndRunning()
        {
            Start(c =>
            {
                Controller.Cancel();
                // Cancel has already cleared Running, so Completed receives true.
                c.Completed(!c.Running);
            });
            Client.Verify(c => c.Completed(true));
            var e = new Exception();
            Start(c => c.Failed(e));
            Client.Verify(c => c.Failed(e));
            Assert.False(Controller.Running);
        }
    }
}
