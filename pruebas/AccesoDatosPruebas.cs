/*
 * Integration tests on PostgreSQL: each test gets a freshly migrated, randomly named database that
 * Dispose drops, then checks seeding, Id numbering, the description length limit and Identity's
 * unique user names.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using SistemaInventario.AccesoDatos.Data;
using SistemaInventario.Modelos;
using Xunit;

namespace SistemaInventario.AccesoDatos.Pruebas
{
    // Cada prueba migra una base nueva y la borra al final
    public class AccesoDatosPruebas : IDisposable
    {
        private readonly ApplicationDbContext db;

        public AccesoDatosPruebas()
        {
            // xUnit builds one instance per test, so a new Guid here keeps tests from sharing a
            // database.
            var cadena = $"{Environment.GetEnvironmentVariable("ConnectionStrings__DefaultConnection")};Database=prueba_{Guid.NewGuid():N}";
            db = new ApplicationDbContext(new DbContextOptionsBuilder<ApplicationDbContext>().UseNpgsql(cadena).Options);
            db.Database.Migrate();
        }

        public void Dispose()
        {
            // Dropping comes before disposal, while the context can still connect.
            db.Database.EnsureDeleted();
            db.Dispose();
        }

        [Fact]
        public void MigrarCreaHistorialYSemillaUnaSolaVez()
        {
            // A second migration must change nothing: every migration stays applied once and the
            // seed row is not duplicated.
            db.Database.Migrate();

            Assert.Equal(db.Database.GetMigrations(), db.Database.GetAppliedMigrations());
            var bodega = Assert.Single(db.Bodegas);
            // The seed time has sub-millisecond ticks, so this also checks the stored precision.
            var fecha = new DateTime(2025, 9, 6, 20, 56, 35, 385, DateTimeKind.Utc).AddTicks(80);
            Assert.Equal((1, "Bodega principal", fecha, fecha), (bodega.Id, bodega.Descripcion, bodega.FechaCreacion, bodega.FechaActualizacion));
            Assert.Empty(db.Users);
        }

        [Fact]
        public void BodegasNuevasSiguenALaSemillaYRespetanElLargo()
        {
            var ahora = DateTime.UtcNow;
            db.Bodegas.Add(new Bodega { Descripcion = "Bodega norte", FechaCreacion = ahora, FechaActualizacion = ahora });
            db.Bodegas.Add(new Bodega { FechaCreacion = ahora, FechaActualizacion = ahora });
            db.SaveChanges();

            // The seed holds Id 1, so the new rows take 2 and 3; the one without Descripcion is
            // stored as null.
            Assert.Equal(new[] { 1, 2, 3 }, db.Bodegas.OrderBy(b => b.Id).Select(b => b.Id));
            Assert.Single(db.Bodegas, b => b.Descripcion == null);

            // 501 characters is over the accepted length, so SaveChanges throws.
            db.Bodegas.Add(new Bodega { Descripcion = new string('x', 501), FechaCreacion = ahora, FechaActualizacion = ahora });
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }

        [Fact]
        public async Task IdentidadGuardaUsuarioConRolYRechazaNombreRepetido()
        {
            var usuarios = new UserStore<IdentityUser, IdentityRole, ApplicationDbContext>(db);
            // The store does not normalize names, so they are set by hand; "Ana" later collides on
            // "ANA".
            var ana = new IdentityUser("ana") { NormalizedUserName = "ANA" };
            await usuarios.CreateAsync(ana);
            await new RoleStore<IdentityRole, ApplicationDbContext>(db).CreateAsync(new IdentityRole("Admin") { NormalizedName = "ADMIN" });
            // AddToRoleAsync only stages the link; UpdateAsync saves it.
            await usuarios.AddToRoleAsync(ana, "ADMIN");
            await usuarios.UpdateAsync(ana);

            Assert.Equal(new[] { "Admin" }, await usuarios.GetRolesAsync(ana));
            await Assert.ThrowsAsync<DbUpdateException>(() => usuarios.CreateAsync(new IdentityUser("Ana") { NormalizedUserName = "ANA" }));
        }
    }
}
