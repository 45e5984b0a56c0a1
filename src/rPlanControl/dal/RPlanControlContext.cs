/*
 * Entity Framework Core context for the application's SQLite database: one DbSet per table, plus
 * the model rules that differ from EF's conventions. Each time a context is configured, it reads
 * the connection string named rPlanControl from the injected configuration, so every context built
 * from the same configuration opens the same database. OnModelCreating sets keys that the
 * conventions would not find and makes notifications cascade with their e-mail. It also seeds the
 * starting rows: five roles, four permissions granted to the administrator role, one template per
 * event type, the national calendar and the admin user.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using rPlanControl.MultiLanguageResources;

namespace rPlanControl.dal
{
    public partial class RPlanControlContext : DbContext
    {
        private readonly IConfiguration _configuration;

        public RPlanControlContext(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<Role> Role { get; set; }
        public virtual DbSet<Permission> Permission { get; set; }
        public virtual DbSet<RolePermision> RolePermision { get; set; }
        public virtual DbSet<SubContractor> SubContractor { get; set; }
        public virtual DbSet<Work> Work { get; set; }
        public virtual DbSet<WorkContractor> WorkContractor { get; set; }
        public virtual DbSet<EmailTemplate> EmailTemplate { get; set; }
        public virtual DbSet<Calendar> Calendar { get; set; }
        public virtual DbSet<CalendarHoliday> CalendarHoliday { get; set; }
        public virtual DbSet<Machine> Machine { get; set; }
        public virtual DbSet<Category> Category { get; set; }
        public virtual DbSet<DayWorkWorker> DayWorkWorker { get; set; }
        public virtual DbSet<Note> Note { get; set; }
        public virtual DbSet<Worker> Worker { get; set; }
        public virtual DbSet<WorkWorker> WorkWorker { get; set; }
        public virtual DbSet<Plan> Plan { get; set; }
        public virtual DbSet<DayPlan> DayPlan { get; set; }
        public virtual DbSet<DayWorkContractor> DayWorkContractor { get; set; }
        public virtual DbSet<EmailInfo> EmailInfo { get; set; }
        public virtual DbSet<UserEmail> UserEmail { get; set; }
        public virtual DbSet<Notifications> Notifications { get; set; }
        public virtual DbSet<DocumentType> DocumentType { get; set; }
        public virtual DbSet<SubContractorDocument> SubContractorDocument { get; set; }
        public virtual DbSet<WorkerDocument> WorkerDocument { get; set; }
        public virtual DbSet<ActionsLog> ActionsLog { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The provider and connection string are chosen here rather than passed through
            // DbContextOptions, so only the configuration is needed to create a context.
            optionsBuilder.UseSqlite(_configuration.GetConnectionString("rPlanControl"));
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // EF finds a key by itself only in a property called Id or in the type's name plus Id;
            // these three use other names, so their keys are set by hand.
            modelBuilder.Entity<EmailTemplate>().HasKey(e => e.TemplateId);
            modelBuilder.Entity<CalendarHoliday>().HasKey(e => e.HolidayId);
            modelBuilder.Entity<EmailInfo>().HasKey(e => e.EmailId);
            // An e-mail takes its notifications with it when deleted.
            modelBuilder.Entity<Notifications>().HasOne(n => n.Email).WithMany().HasForeignKey(n => n.EmailId).OnDelete(DeleteBehavior.Cascade);

            // What the program needs before anyone can log in: the roles and permissions the code
            // checks, and the administrator (first password "admin", to be changed).
            modelBuilder.Entity<Role>().HasData(
                new Role { RoleId = 1, Name = "Administrador" },
                new Role { RoleId = 2, Name = "Oficina tècnica" },
                new Role { RoleId = 3, Name = "Encarregat" },
                new Role { RoleId = 4, Name = "Subcontrata" },
                new Role { RoleId = 5, Name = "Seguretat" });
            modelBuilder.Entity<Permission>().HasData(
                new Permission { PermissionId = 101, Name = "User", GroupName = "User" },
                new Permission { PermissionId = 102, Name = "AddEditUser", GroupName = "AddEditUser" },
                new Permission { PermissionId = 103, Name = "EditRole", GroupName = "EditRole" },
                new Permission { PermissionId = 202, Name = "AddWork", GroupName = "Work" });
            // Seeded rows must carry their own keys; each of the four permissions is granted to
            // role 1 only, so the other four roles start with none.
            modelBuilder.Entity<RolePermision>().HasData(
                new RolePermision { RolePermisionId = 1, RoleId = 1, PermissionId = 101 },
                new RolePermision { RolePermisionId = 2, RoleId = 1, PermissionId = 102 },
                new RolePermision { RolePermisionId = 3, RoleId = 1, PermissionId = 103 },
                new RolePermision { RolePermisionId = 4, RoleId = 1, PermissionId = 202 });
            // One e-mail template per event type, inactive and empty until edited.
            modelBuilder.Entity<EmailTemplate>().HasData(
                Template(1, SyvinorEnums.EventType.ORDEN_INICIO_OBRA, "lblEventNewCreatedWork"),
                Template(2, SyvinorEnums.EventType.EMAIL_AVISO_CONTRATISTA, "lblEventNewPlannedContractor"),
                Template(3, SyvinorEnums.EventType.SOLICITUD_DOCUMENTACION, "lblEventIncompleteDocumetation"),
                Template(4, SyvinorEnums.EventType.RETORNO_DOCUMENTACION, "lblEventRejectedDocument"));
            // Calendar 1 has ParentId 0, meaning no parent; the calendar page selects this id
            // first, as the tests expect.
            modelBuilder.Entity<Calendar>().HasData(new Calendar { CalendarId = 1, Name = "Nacional", ParentId = 0, Type = "National" });
            // Password holds the output of Util.ComputeHash("admin"), computed while the model is
            // built, not the plain text.
            modelBuilder.Entity<User>().HasData(
                new User { UserId = 1, Code = "ADMIN", Name = "Administrador", Email = "admin@localhost", RoleId = 1, Password = Util.ComputeHash("admin"), IsLocked = false });
        }

        /// <summary>
        /// Event and Description are read from the resource file in the current UI culture when EF
        /// first builds the model, which it caches per context type; a missing key gives null.
        /// Description uses the same key with Description appended, e.g. lblEventNewCreatedWork and
        /// lblEventNewCreatedWorkDescription.
        /// </summary>
        private static EmailTemplate Template(int id, SyvinorEnums.EventType type, string name)
        {
            return new EmailTemplate
            {
                TemplateId = id,
                EventType = (int)type,
                Event = Resource.ResourceManager.GetString(name),
                Description = Resource.ResourceManager.GetString(name + "Description")
            };
        }
    }
}
